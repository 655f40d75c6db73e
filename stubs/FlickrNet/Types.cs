// Stands for FlickrNet (the .NET client of the Flickr API): the result and error types the program
// uses, and the base-URL setting of the Flickr-like service the stand-in talks to.
using System;
using System.Configuration;

namespace FlickrNet
{
    /// <summary>What the user grants the application on the auth page.</summary>
    public enum AuthLevel
    {
        None,
        Read,
        Write,
        Delete
    }

    /// <summary>The reply of flickr.auth.getToken.</summary>
    public class Auth
    {
        public Auth(string token)
        {
            Token = token;
        }

        public string Token { get; private set; }
    }

    /// <summary>The reply of flickr.photos.getInfo (only the id is read).</summary>
    public class PhotoInfo
    {
        public PhotoInfo(string photoId)
        {
            PhotoId = photoId;
        }

        public string PhotoId { get; private set; }
    }

    /// <summary>A failure reported by the service (code and msg of its err element) or an HTTP error (code 0).</summary>
    public class FlickrException : Exception
    {
        public FlickrException(int code, string message) : base(message)
        {
            Code = code;
        }

        public int Code { get; private set; }
    }

    /// <summary>
    /// The base URL of the Flickr-like service, pointed at this machine; it can be set in the program's
    /// configuration file (user settings of FlickrNet.FlickrSettings) or in code before an upload.
    /// </summary>
    public sealed class FlickrSettings : ApplicationSettingsBase
    {
        private static readonly FlickrSettings defaultInstance = (FlickrSettings)Synchronized(new FlickrSettings());

        public static FlickrSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8093/services/")]
        public string BaseUrl
        {
            get { return (string)this["BaseUrl"]; }
            set { this["BaseUrl"] = value; }
        }
    }
}
