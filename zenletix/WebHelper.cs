/*
 * Builds a multipart/form-data body from a dictionary of named fields and posts it with
 * HttpWebRequest, returning the response. PostForm calls PostFormWithCookie with no cookie. That
 * method encodes the fields with GetMultipart and hands the bytes to SendPost. The boundary
 * literal is repeated in the Content-Type header and must stay identical to the one passed to
 * GetMultipart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

static partial class WebHelper
{
    private static readonly Encoding Encoding = Encoding.UTF8;

    public static HttpWebResponse PostForm(string postUrl, string userAgent, Dictionary<string, object> posts)
    {
                return PostFormWithCookie(postUrl, userAgent, posts, null);
    }


    public static HttpWebResponse PostFormWithCookie(string postUrl, string userAgent, Dictionary<string, object> posts, Cookie authCookie)
    {
        byte[] formData = GetMultipart(posts, "-----------------------------40234520110114");
        return SendPost(postUrl, userAgent, "multipart/form-data; boundary=-----------------------------40234520110114", formData, authCookie);
    }

    private static HttpWebResponse SendPost(string postUrl, string userAgent, string contentType, byte[] formData, Cookie authCookie)
    {
        HttpWebRequest request = WebRequest.Create(postUrl) as HttpWebRequest;

        // WebRequest.Create returns a non-HTTP request for other URL schemes, which the as-cast
        // turns into null.
        if (request == null)
            throw new NullReferenceException("Request is not a HTTP request");

        request.Method = "POST";
        request.ContentType = contentType;
        request.UserAgent = userAgent;

        // With a cookie, the Cookie header is written by hand. Without one, an empty
        // CookieContainer is attached so the request can collect cookies from the response.
        if (authCookie != null)
            request.Headers["Cookie"] = authCookie.Name + "=" + authCookie.Value + "; path=/; domain=.yahoo.com;";
        else
            request.CookieContainer = new CookieContainer();

        request.Headers["Accept-Encoding"] = "gzip, deflate";

        // ContentLength has to be set before GetRequestStream, because the body length is fixed
        // once the stream is opened.
        request.ContentLength = formData.Length;

        // Send the form data to the request.
        using (Stream requestStream = request.GetRequestStream())
        {
            requestStream.Write(formData, 0, formData.Length);
            requestStream.Close();
        }

        return request.GetResponse() as HttpWebResponse;
    }

    private static byte[] GetMultipart(Dictionary<string, object> posts, String boundary)
    {
        Stream formDataStream = new MemoryStream();

        foreach (KeyValuePair<string, object> post in posts)
        {
            // A DataPayload becomes a file part: a filename (the key when Name is null), a content
            // type (application/octet-stream when null), then its raw bytes. Every other value is
            // written as text through its string form.
            if (post.Value is DataPayload)
            {
                DataPayload memoryInfos = (DataPayload)post.Value;
                string s1 = string.Format("\r\n--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\nContent-Transfer-Encoding: binary\r\n\r\n", boundary, post.Key, memoryInfos.Name ?? post.Key, memoryInfos.ContentType ?? "application/octet-stream");
                byte[] headerBytes = Encoding.GetBytes(s1);
                formDataStream.Write(headerBytes, 0, headerBytes.Length);
                formDataStream.Write(memoryInfos.Contents, 0, memoryInfos.Contents.Length);
            }
            else
            {
                // Example: for a single field title = A and boundary B, the finished body is CRLF
                // --B CRLF Content-Disposition: form-data; name="title" CRLF CRLF A, then the
                // trailer CRLF --B-- CRLF.
                string s1 = string.Format("\r\n--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, post.Key, post.Value);
                byte[] fieldBytes = Encoding.GetBytes(s1);
                formDataStream.Write(fieldBytes, 0, fieldBytes.Length);
            }
        }

        string trailer = "\r\n--" + boundary + "--\r\n";
        // Writing trailer.Length bytes matches the encoded size because the dashes and the
        // boundary literal are ASCII, so each character is one UTF-8 byte.
        formDataStream.Write(Encoding.GetBytes(trailer), 0, trailer.Length);

        // Rewound so the whole stream can be read back into one array.
        formDataStream.Position = 0;

        var tempBuffer = new byte[formDataStream.Length];
        formDataStream.Read(tempBuffer, 0, tempBuffer.Length);
        formDataStream.Close();
        return tempBuffer;
    }

    public sealed partial class DataPayload
    {
        private byte[] contents;

        private string contentType;

        private string name;

    }
}
