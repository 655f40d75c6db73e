using System.Windows.Forms;

internal delegate void LogEventHandler(object sender, LogEventArgs e);
