using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed partial class ClipboardController
{
    private sealed partial class ClipboardRetry
    {
        /// <summary>
        /// Tries once more to put the data on the clipboard (which another program held), unless a
        /// later copy has replaced it meanwhile; the timer runs only this once.
        /// </summary>
        public void OnRetryTick(object sender, EventArgs e)
        {
            retryTimer.Stop();
            retryTimer.Dispose();
            if (payload.sequence == s_sequence)
            {
                try
                {
                    Clipboard.SetDataObject(payload.data, true, 10, 50);
                }
                catch (ExternalException)
                {
                }
            }
        }
    }
}
