using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

#region NodeBase
internal abstract class NodeBase
{
    internal DataBlock Payload;

    internal NodeBase Left;

    internal NodeBase Right;

    public abstract long ReadPosition();

    public abstract void ShiftPosition(long position, long delta);

    public DataBlock GetPayload()
    {
        return Payload;
    }

    public NodeBase GetLeft()
    {
        return Left;
    }

    public NodeBase GetRight()
    {
        return Right;
    }

}
#endregion
