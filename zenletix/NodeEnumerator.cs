/*
 * Walks the values of a binary tree in order using parent links, with no stack. The enumerator
 * starts on the node passed to its constructor, so Current is readable right away. MoveNext steps
 * to the in-order successor and MovePrevious to the predecessor, and running off either end leaves
 * node null. Because it is a struct, each copy moves on its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;

#region --- Iterators ---
internal struct NodeEnumerator<T> : System.Collections.Generic.IEnumerator<T>
{
    internal TreeNode<T> node;

    internal NodeEnumerator(TreeNode<T> root)
    { node = root; }

    public bool HasNode()
    { return (this.node != null); }

    public T Current
    {
        get
        {
            if (this.node != null)
                return this.node.Value;
            throw new InvalidOperationException();
        }
    }

    object System.Collections.IEnumerator.Current
    { get { return this.Current; } }

    void IDisposable.Dispose()
    { }

    void System.Collections.IEnumerator.Reset()
    { throw new NotSupportedException(); }

    /// <summary>
    /// The successor is the leftmost node of the right subtree; without one, climb while arriving
    /// from a right child. For root 2 with children 1 and 3, from 1 the climb stops at 2, and from
    /// 3 it passes 2 to null, returning false.
    /// </summary>
    public bool MoveNext()
    {
        if (this.node == null)
            return false;
        if (this.node.Right != null)
            this.node = this.node.Right.GetLeftMost();
        else
            do
            {
                TreeNode<T> p = this.node;
                this.node = this.node.Parent;
                if (this.node != null && this.node.Right == p)
                    continue;
                else
                    break;
            }
            while (true);
        return this.node != null;
    }

    public bool MovePrevious()
    {
        if (this.node == null)
            return false;
        if (this.node.Left != null)
            this.node = this.node.Left.GetRightMost();
        else
            do
            {
                TreeNode<T> p = this.node;
                this.node = this.node.Parent;
                if (this.node != null && this.node.Left == p)
                    continue;
                else
                    break;
            }
            while (true);
        return this.node != null;
    }
}
#endregion
