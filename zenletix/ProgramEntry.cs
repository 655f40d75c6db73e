static internal class ProgramEntry {

    [global::System.STAThread]
    private static void Main() {
        NativeMethods2.CreateSingleInstanceMutex();
    }

}
