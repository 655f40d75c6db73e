/*
 * Loads text with an EditContext, then exposes indexed strings, a count and a starting index.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

internal interface IRecordWriter
{
	void Load(string text, EditContext context);
	bool IsClosed();
	string GetText(int index);
	int GetCount();
	int GetInitialIndex();
}
