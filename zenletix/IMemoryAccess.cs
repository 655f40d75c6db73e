/*
 * Byte storage addressed by long position, which can be read, written, grown or shrunk. Add/remove
 * pairs handle the Refreshed and Changed events, and three bool checks cover those subscriptions.
 */
using System;

internal interface IMemoryAccess
{
	byte ReadByte(long position);
	void WriteByte(long position, byte value);
	void InsertBytes(long position, byte[] values);
	void DeleteBytes(long position, long count);
	void AddRefreshed(EventHandler handler);
	void RemoveRefreshed(EventHandler handler);
	void AddChanged(EventHandler handler);
	void RemoveChanged(EventHandler handler);
	bool CanUnsubscribeRefreshed();
	bool CanSubscribeChanged();
	bool CanUnsubscribeChanged();
}
