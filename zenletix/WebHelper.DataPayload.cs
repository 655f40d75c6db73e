/*
 * The other half of WebHelper.DataPayload: a file part of a multipart form, that is its bytes, the
 * file name sent for it and its content type. GetMultipart writes the key as file name when Name is
 * null and application/octet-stream when ContentType is null.
 */
static partial class WebHelper
{
    public sealed partial class DataPayload
    {
        public DataPayload(byte[] contents, string name, string contentType)
        {
            this.contents = contents;
            this.name = name;
            this.contentType = contentType;
        }

        public byte[] Contents
        {
            get { return contents; }
        }

        public string Name
        {
            get { return name; }
        }

        public string ContentType
        {
            get { return contentType; }
        }
    }
}
