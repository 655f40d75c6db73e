// The program's 002 bar items override the protected internal members of the XtraRichEdit stand-ins.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("zenletix")]
