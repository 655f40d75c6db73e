using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

#region IndexSet
internal sealed class IndexSet
{
    [ComVisible(true)]
    public short RowIndex;

    [ComVisible(true)]
    public int ColumnIndex;

    [ComVisible(true)]
    public short GroupIndex;

    [ComVisible(true)]
    public short FirstIndex;

    [ComVisible(true)]
    public int LastIndex;

    [ComVisible(true)]
    public short CellIndex;

    public IndexSet()
    {
        RowIndex = -1;
        ColumnIndex = -1;
        GroupIndex = -1;
        FirstIndex = -1;
        LastIndex = -1;
        CellIndex = -1;
    }
}

#endregion
