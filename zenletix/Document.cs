/*
 * Keeps a tree of DocumentNode objects under one root and moves it to and from streams. Loading
 * from bytes or a file goes through LoadFromStream, which makes a new Document and has its root
 * read the stream. Saving, GetBytes and GetText all go through WriteTo, which writes the root.
 * GetAllNodes flattens the tree with the root first, and GetTopNodes and the two first-text
 * lookups scan that list in order.
 */
using System;
using System.Collections;
using System.IO;

internal sealed class Document
{
	private DocumentNode root;

	public static Document LoadFromBytes(byte[] data)
	{
		Document result;
		using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data))
		{
			result = Document.LoadFromStream(memoryStream);
		}
		return result;
	}

	public static Document LoadFromFile(string path)
	{
		Document result;
		using (System.IO.FileStream fileStream = System.IO.File.OpenRead(path))
		{
			result = Document.LoadFromStream(fileStream);
		}
		return result;
	}

	public static Document LoadFromStream(System.IO.Stream stream)
	{
		Document document = new Document();
		document.GetRoot().ReadFrom(stream, null);
		return document;
	}

	public string GetText()
	{
		// The bytes are the same WriteTo output used for saving, decoded with Encoding.Default.
		return System.Text.Encoding.Default.GetString(GetBytes());
	}

	public byte[] GetBytes()
	{
		byte[] result;
		using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
		{
			WriteTo(memoryStream);
			result = memoryStream.ToArray();
		}
		return result;
	}

	public void SaveToFile(string path)
	{
		using (System.IO.FileStream fileStream = System.IO.File.Create(path))
		{
			WriteTo(fileStream);
		}
	}

	public void WriteTo(System.IO.Stream stream)
	{
		root.WriteTo(stream);
	}

	private void CollectNodes(NodeCollection nodes, System.Collections.ArrayList result)
	{
		// A null collection adds nothing, so recursion ends there.
		if(nodes != null)
		{
			foreach (DocumentNode node in nodes)
			{
				// Each node is added before its children, so root with children A (child A1) and B
				// yields root, A, A1, B.
				result.Add(node);
				if(node.GetChildren().GetCount() > 0)
				{
					CollectNodes(node.GetChildren(),result);
				}
			}
		}
	}

	public Document()
	{
		root = new DocumentNode();
		root.SetMessageId(ProductInfo.GenerateBoundary());
		root.SetDate(System.DateTime.Now);
		root.SetMimeVersion(StringDecoder.Lookup(1450697216));
	}

	public DocumentNode GetRoot()
	{
		return root;
	}

	public DocumentNode[] GetAllNodes()
	{
		System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
		arrayList.Add(root);
		CollectNodes(root.GetChildren(),arrayList);
		return (DocumentNode[])arrayList.ToArray(typeof(DocumentNode));
	}

	public DocumentNode[] GetTopNodes()
	{
		System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
		DocumentNode[] nodes = GetAllNodes();
		for(int i = 0;i < nodes.Length;i = checked(i + 1))
		{
			DocumentNode node = nodes[i];
			// Nodes with any other visibility are dropped, and the root itself is kept if it
			// qualifies.
			if(node.GetVisibility() == NodeVisibility.Normal || node.GetVisibility() == NodeVisibility.Resource)
			{
				arrayList.Add(node);
			}
		}
		return (DocumentNode[])arrayList.ToArray(typeof(DocumentNode));
	}

	public string GetFirstPrimaryText()
	{
		DocumentNode[] nodes = GetAllNodes();
		for(int i = 0;i < nodes.Length;i = checked(i + 1))
		{
			DocumentNode node = nodes[i];
			// The first match in that parent-before-child order wins, and null is returned when
			// none exists.
			if(node.GetNodeType() == NodeType.HighImportance)
			{
				return node.GetBodyText();
			}
		}
		return null;
	}

	public string GetFirstSecondaryText()
	{
		DocumentNode[] nodes = GetAllNodes();
		for(int i = 0;i < nodes.Length;i = checked(i + 1))
		{
			DocumentNode node = nodes[i];
			if(node.GetNodeType() == NodeType.View)
			{
				return node.GetBodyText();
			}
		}
		return null;
	}
}
