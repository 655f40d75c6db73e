// The program's bar items (DevExpress/XtraRichEdit/UI) override the protected internal members of the XtraRichEdit stand-ins.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("zenletix")]
