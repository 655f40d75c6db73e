sealed internal class FileSource : IStreamProvider {

    private string path;

    public FileSource( string path ) {
        this.path = path;
    }

    public global::System.IO.Stream OpenFile() {
        return global::System.IO.File.OpenRead( path );
    }

}
