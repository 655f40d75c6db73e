/*
 * Wraps a ByteList as an IMemoryAccess: reads, writes, inserts and deletes go straight to the
 * list, and each edit raises events afterwards. A write raises only the changed event, while an
 * insert or delete raises refreshed first and then changed. Every changed event also sets a dirty
 * flag, which stays set until AcceptChanges clears it. Handlers for both events are added and
 * removed with lock-free compare-and-swap loops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

#region MemoryView
internal sealed class MemoryView : IMemoryAccess
{
    /// <summary>
    /// Set by OnChanged on every edit and cleared only by AcceptChanges; HasChanges reports it.
    /// </summary>
    private bool hasChanges;

    private ByteList store;

    private EventHandler changed;

    private EventHandler refreshed;

    public MemoryView(ByteList bytes)
    {
        store = bytes;
    }

    private void OnChanged(EventArgs args)
    {
        hasChanges = true;
        if (changed != null)
        {
            changed(this, args);
        }
    }

    private void OnRefreshed(EventArgs args)
    {
        if (refreshed != null)
        {
            refreshed(this, args);
        }
    }

    public ByteList GetStore()
    {
        return store;
    }

    public bool HasChanges()
    {
        return hasChanges;
    }

    public void AcceptChanges()
    {
        hasChanges = false;
    }

    [SpecialName]
    public void AddChanged(EventHandler handler)
    {
        // Lock-free add: a combined delegate is built from a snapshot and installed only if the
        // field still holds that snapshot. If another thread changed the field in between,
        // CompareExchange returns the newer value and the loop retries with it, so no concurrent
        // subscription is lost. The three methods below follow the same pattern.
        EventHandler current = changed;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref changed, combined, previous);
        }
        while (current != previous);
    }

    [SpecialName]
    public void RemoveChanged(EventHandler handler)
    {
        EventHandler current = changed;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler combined = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref changed, combined, previous);
        }
        while (current != previous);
    }

    [SpecialName]
    public void AddRefreshed(EventHandler handler)
    {
        EventHandler current = refreshed;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler combined = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref refreshed, combined, previous);
        }
        while (current != previous);
    }

    [SpecialName]
    public void RemoveRefreshed(EventHandler handler)
    {
        EventHandler current = refreshed;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler combined = (EventHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref refreshed, combined, previous);
        }
        while (current != previous);
    }

    public byte ReadByte(long index)
    {
        return store.GetItem((int)index);
    }

    public void WriteByte(long index, byte value)
    {
        store.SetItem((int)index, value);
        OnChanged(EventArgs.Empty);
    }

    public void DeleteBytes(long index, long length)
    {
        // A negative index is raised to 0, so the delete starts at the beginning. The count is
        // capped at the current length, e.g. length 10 on a 4-byte store gives a count of 4.
        int start = (int)Math.Max(0L, index);
        int count = (int)Math.Min(GetLength(), length);
        this.store.RemoveRange(start, count);
        // Both events fire only after the list has been modified, refreshed before changed, as in
        // InsertBytes.
        this.OnRefreshed(EventArgs.Empty);
        this.OnChanged(EventArgs.Empty);
    }

    public void InsertBytes(long index, byte[] bytes)
    {
        store.InsertRange((int)index, bytes);
        OnRefreshed(EventArgs.Empty);
        OnChanged(EventArgs.Empty);
    }

    [SpecialName]
    public long GetLength()
    {
        return store.Count;
    }

    /// <summary>
    /// These capability queries are constants and always report support.
    /// </summary>
    public bool CanUnsubscribeRefreshed()
    {
        return true;
    }

    public bool CanSubscribeChanged()
    {
        return true;
    }

    public bool CanUnsubscribeChanged()
    {
        return true;
    }
}
#endregion
