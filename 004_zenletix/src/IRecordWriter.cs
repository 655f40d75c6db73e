using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

internal interface IRecordWriter
{
	void Record(string text, EditContext context);
	bool IsRecording();
	string GetEntry(int index);
	int GetCount();
	int GetCapacity();
}
