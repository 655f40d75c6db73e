/*
 * Returns its current Stream, wraps a given one, or replaces it.
 */
using System.IO;

internal interface IStreamHolder
{
	Stream GetStream();
	Stream WrapStream(Stream stream);
	Stream ReplaceStream(Stream stream);
}
