/*
 * Turns one name string into a NameValueCollection of keys and values.
 */
using System.Collections.Specialized;

internal interface INameValueProvider
{
	NameValueCollection DecodeLoadUrl(string name);
}
