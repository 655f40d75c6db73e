using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

#region PrintableCharMapper
internal sealed class PrintableCharMapper : ICharByteConverter
{
    public char ToPrintableChar(byte value)
    {
        if (value <= 31 || value > 126 && value < 160)
        {
            return '.';
        }
        return (char)value;
    }


    public byte ToByteValue(char value)
    {
        return (byte)value;
    }

    public override string ToString()
    {
        return StringDecoder.Lookup(1450673128);
    }
}
#endregion
