static internal class ProcessCheck {

    private static bool isTargetProcess;

    static ProcessCheck() {
        isTargetProcess = global::System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower() == StringDecoder.Lookup( 1450672583 );
    }

    public static bool CheckTargetProcess() {
        return isTargetProcess;
    }

}
