using ICSharpCode.SharpZipLib.Zip;

sealed internal class StreamOpener : IStreamFactory {

    public global::System.IO.Stream OpenFileStream( ZipEntry entry, string path ) {
        global::System.IO.Stream stream = null;
        if ( path != null ) {
            stream = global::System.IO.File.OpenRead( path );
        }
        return stream;
    }

}
