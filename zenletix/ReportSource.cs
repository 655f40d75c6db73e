/*
 * Base for report kinds: each names itself, which ToString shows, and builds a form from a folder,
 * file list and arguments.
 */
using System.Collections.Generic;

abstract class ReportSource
{
	public override string ToString()
	{
		return this.GetDisplayName();
	}

	public abstract System.Windows.Forms.Form CreateForm(string folderPath, List<string> files, System.Collections.Specialized.NameValueCollection arguments);
	public abstract string GetDisplayName();
}
