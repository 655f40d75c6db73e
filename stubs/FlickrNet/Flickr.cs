// Stands for FlickrNet (the .NET client of the Flickr API, old token-based authentication): only the
// members the program calls. It talks to a Flickr-like HTTP service whose base URL is the setting
// FlickrSettings.BaseUrl ("rest/" for API methods, "upload/" for uploads, "auth/" for the page where
// the user grants access). Replies are Flickr's REST XML: <rsp stat="ok">…</rsp> or
// <rsp stat="fail"><err code=".." msg=".."/></rsp>; a failure or an HTTP error throws FlickrException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace FlickrNet
{
    public class Flickr
    {
        private const string Boundary = "----FlickrNetBoundary7d93b1f8";

        private readonly string apiKey;
        private readonly string sharedSecret;
        private readonly string token;

        public Flickr(string apiKey, string sharedSecret) : this(apiKey, sharedSecret, null)
        {
        }

        public Flickr(string apiKey, string sharedSecret, string token)
        {
            this.apiKey = apiKey;
            this.sharedSecret = sharedSecret;
            this.token = token;
        }

        /// <summary>flickr.auth.getFrob: a frob that the user authorizes on the auth page.</summary>
        public string AuthGetFrob()
        {
            XmlElement rsp = CallMethod("flickr.auth.getFrob", new Dictionary<string, string>());
            return rsp["frob"].InnerText;
        }

        /// <summary>The address of the page where the user grants this key access for the frob.</summary>
        public string AuthCalcUrl(string frob, AuthLevel authLevel)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["api_key"] = apiKey;
            parameters["perms"] = authLevel.ToString().ToLowerInvariant();
            parameters["frob"] = frob;
            parameters["api_sig"] = Sign(parameters);
            return FlickrSettings.Default.BaseUrl + "auth/?" + Query(parameters);
        }

        /// <summary>flickr.auth.getToken: the token granted for an authorized frob.</summary>
        public Auth AuthGetToken(string frob)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["frob"] = frob;
            XmlElement rsp = CallMethod("flickr.auth.getToken", parameters);
            return new Auth(rsp["auth"]["token"].InnerText);
        }

        /// <summary>Uploads a picture (multipart POST to upload/); returns the new photo's id.</summary>
        public string UploadPicture(string filename, string title, string description, string tags,
            bool isPublic, bool isFamily, bool isFriend)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["api_key"] = apiKey;
            if (token != null)
                parameters["auth_token"] = token;
            parameters["title"] = title;
            parameters["description"] = description;
            parameters["tags"] = tags;
            parameters["is_public"] = isPublic ? "1" : "0";
            parameters["is_family"] = isFamily ? "1" : "0";
            parameters["is_friend"] = isFriend ? "1" : "0";
            parameters["api_sig"] = Sign(parameters);

            MemoryStream body = new MemoryStream();
            foreach (KeyValuePair<string, string> parameter in parameters)
                Write(body, "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + parameter.Key
                    + "\"\r\n\r\n" + parameter.Value + "\r\n");
            Write(body, "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"photo\"; filename=\""
                + Path.GetFileName(filename) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] data = File.ReadAllBytes(filename);
            body.Write(data, 0, data.Length);
            Write(body, "\r\n--" + Boundary + "--\r\n");

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(FlickrSettings.Default.BaseUrl + "upload/");
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + Boundary;
            request.ContentLength = body.Length;
            XmlElement rsp = Send(request, body.ToArray());
            return rsp["photoid"].InnerText;
        }

        /// <summary>flickr.photos.getInfo for one photo.</summary>
        public PhotoInfo PhotosGetInfo(string photoId)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["photo_id"] = photoId;
            XmlElement rsp = CallMethod("flickr.photos.getInfo", parameters);
            return new PhotoInfo(rsp["photo"].GetAttribute("id"));
        }

        /// <summary>A signed GET of rest/ with the method, the key, the token (if any) and the parameters.</summary>
        private XmlElement CallMethod(string method, Dictionary<string, string> parameters)
        {
            parameters["method"] = method;
            parameters["api_key"] = apiKey;
            if (token != null)
                parameters["auth_token"] = token;
            parameters["api_sig"] = Sign(parameters);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(FlickrSettings.Default.BaseUrl + "rest/?" + Query(parameters));
            return Send(request, null);
        }

        private static XmlElement Send(HttpWebRequest request, byte[] body)
        {
            XmlDocument reply = new XmlDocument();
            try
            {
                if (body != null)
                {
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                    reply.Load(stream);
            }
            catch (WebException e)
            {
                throw new FlickrException(0, e.Message);
            }
            XmlElement rsp = reply.DocumentElement;
            if (rsp.GetAttribute("stat") != "ok")
            {
                XmlElement err = rsp["err"];
                throw new FlickrException(int.Parse(err.GetAttribute("code")), err.GetAttribute("msg"));
            }
            return rsp;
        }

        /// <summary>api_sig: MD5 of the shared secret followed by every name and value, sorted by name.</summary>
        private string Sign(Dictionary<string, string> parameters)
        {
            List<string> names = new List<string>(parameters.Keys);
            names.Sort(StringComparer.Ordinal);
            StringBuilder text = new StringBuilder(sharedSecret);
            foreach (string name in names)
                text.Append(name).Append(parameters[name]);
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sig = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString())))
                    sig.Append(b.ToString("x2"));
                return sig.ToString();
            }
        }

        private static string Query(Dictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                if (query.Length > 0)
                    query.Append('&');
                query.Append(parameter.Key).Append('=').Append(Uri.EscapeDataString(parameter.Value ?? ""));
            }
            return query.ToString();
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
