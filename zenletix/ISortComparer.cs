/*
 * An IComparer that also tests equivalence and is handed TreeNode items on attach, detach and
 * replace.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;

internal interface ISortComparer<T> : IComparer<T>
{
	bool AreEquivalent(T first, T second);
	void Attach(TreeNode<T> node);
	void Detach(TreeNode<T> node);
	void Replace(TreeNode<T> node);
}
