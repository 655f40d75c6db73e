/*
 * The child parts of a DocumentNode, in the order they stand in the message.
 */
using System.Collections;

internal sealed class NodeCollection : IEnumerable
{
	private ArrayList items = new ArrayList();

	public void Add(DocumentNode node)
	{
		items.Add(node);
	}

	/// <summary>
	/// The number of child parts.
	/// </summary>
	public int GetCount()
	{
		return items.Count;
	}

	public IEnumerator GetEnumerator()
	{
		return items.GetEnumerator();
	}
}
