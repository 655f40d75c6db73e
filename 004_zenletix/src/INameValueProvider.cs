using System.Collections.Specialized;

internal interface INameValueProvider
{
	NameValueCollection GetValues(string name);
}
