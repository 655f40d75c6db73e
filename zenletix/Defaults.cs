using Microsoft.Win32;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

#region Defaults
internal static class Defaults
{
    public static string LabelText = StringDecoder.Lookup(1450692473);

    public static string HintText = StringDecoder.Lookup(1450692386);

    public static string FontFamilyName = StringDecoder.Lookup(1450684737);

    public static Color ShadeColor = Color.FromArgb(63, Color.Black);

    public static Color HintBackgroundColor = Color.FromArgb(127, Color.Yellow);

    public static int MagnifierDefaultSize = 100;

    public static int MagnifierDefaultZoom = 80;

    public static int MinimumZoom = 1;

    public static int DefaultOffset = -2;

    public static double DefaultScale = 0.25;

    public static int DefaultGridSize = 100;

    public static int MaximumSize = 400;

    public static int MinimumSize = 200;
}
#endregion
