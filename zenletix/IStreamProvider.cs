/*
 * Single member returning a Stream from OpenFile, with no arguments.
 */
using System.IO;

internal interface IStreamProvider
{
	Stream OpenFile();
}
