// Stands for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer) and its type
// library (WMPLib). No media player exists here. EmbeddedViewHost names both namespaces and calls
// none of their members, so the player is a plain Control and the type library holds only the
// player's state values.
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control
    {
    }
}

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3
    }
}
