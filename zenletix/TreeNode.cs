/*
 * Binary tree node holding a value plus left, right and parent links and a mark flag, with walks
 * down to the outermost descendant on either side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

using global::ObmeNex.Views.Core;

internal sealed class TreeNode<T0> 
{
	internal TreeNode<T0> Left;

	internal TreeNode<T0> Right;

	internal TreeNode<T0> Parent;

	internal T0 Value;

	internal bool IsMarked;

	internal TreeNode(T0 value) 
	{
		Value = value;
	}

	/// <summary>
	/// Follows Left links until one is null; returns this node itself when it has no left child.
	/// </summary>
	internal TreeNode<T0> GetLeftMost() 
	{
		TreeNode<T0> node = this;
		while (node.Left != null)
		{
			node = node.Left;
		}
		TreeNode<T0> result = node;
		return result;
	}

	/// <summary>
	/// Same walk as GetLeftMost, but along Right links.
	/// </summary>
	internal TreeNode<T0> GetRightMost() 
	{
		TreeNode<T0> node = this;
		while (node.Right != null)
		{
			node = node.Right;
		}
		return node;
	}
}

