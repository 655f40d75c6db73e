using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// A red-black tree of TreeNode&lt;T&gt; (IsMarked = red). Nodes are placed by the comparer (Add) or
/// by position (AddLeft, AddRight). The comparer keeps per-node aggregates: Attach(node) is called
/// when the children of a node changed (it updates the node and its ancestors), Replace(node) after a
/// rotation (the node only), Detach(node) when a node leaves the tree.
/// </summary>
internal sealed class NodeTree<T, TCmp> where TCmp : ISortComparer<T>
{
    private readonly TCmp comparer;
    private TreeNode<T> root;
    private int count;

    public NodeTree(TCmp comparer)
    {
        this.comparer = comparer;
    }

    public TreeNode<T> Root
    {
        get { return root; }
    }

    public int Count
    {
        get { return count; }
    }

    public void Clear()
    {
        root = null;
        count = 0;
    }

    public void Add(T value)
    {
        TreeNode<T> node = new TreeNode<T>(value);
        if (root == null)
        {
            InsertRoot(node);
            return;
        }
        TreeNode<T> parent = root;
        while (true)
        {
            if (comparer.Compare(value, parent.Value) <= 0)
            {
                if (parent.Left == null)
                {
                    AddLeft(parent, node);
                    return;
                }
                parent = parent.Left;
            }
            else
            {
                if (parent.Right == null)
                {
                    AddRight(parent, node);
                    return;
                }
                parent = parent.Right;
            }
        }
    }

    /// <summary>Inserts node as the left child of parent, which must have none.</summary>
    public void AddLeft(TreeNode<T> parent, TreeNode<T> node)
    {
        if (parent.Left != null) throw new InvalidOperationException();
        parent.Left = node;
        node.Parent = parent;
        Inserted(node);
    }

    /// <summary>Inserts node as the right child of parent, which must have none.</summary>
    public void AddRight(TreeNode<T> parent, TreeNode<T> node)
    {
        if (parent.Right != null) throw new InvalidOperationException();
        parent.Right = node;
        node.Parent = parent;
        Inserted(node);
    }

    /// <summary>An enumerator before the first node: MoveNext goes to the leftmost node.</summary>
    public NodeEnumerator<T> GetNodeEnumerator()
    {
        TreeNode<T> start = new TreeNode<T>(default(T));
        start.Right = root;
        return new NodeEnumerator<T>(start);
    }

    public void Remove(NodeEnumerator<T> position)
    {
        RemoveNode(position.node);
    }

    public string Dump()
    {
        StringBuilder text = new StringBuilder();
        Dump(text, root, 0);
        return text.ToString();
    }

    private static void Dump(StringBuilder text, TreeNode<T> node, int depth)
    {
        if (node == null) return;
        Dump(text, node.Left, depth + 1);
        text.Append(' ', depth * 2).Append(node.IsMarked ? "red " : "black ").Append(node.Value).AppendLine();
        Dump(text, node.Right, depth + 1);
    }

    private void InsertRoot(TreeNode<T> node)
    {
        root = node;
        node.Parent = null;
        node.IsMarked = false;
        count = 1;
        comparer.Attach(node);
    }

    private void Inserted(TreeNode<T> node)
    {
        count++;
        node.IsMarked = true;
        comparer.Attach(node);
        FixAfterInsert(node);
    }

    private void FixAfterInsert(TreeNode<T> node)
    {
        while (node != root && node.Parent.IsMarked)
        {
            TreeNode<T> parent = node.Parent;
            TreeNode<T> grand = parent.Parent;
            if (parent == grand.Left)
            {
                TreeNode<T> uncle = grand.Right;
                if (uncle != null && uncle.IsMarked)
                {
                    parent.IsMarked = false;
                    uncle.IsMarked = false;
                    grand.IsMarked = true;
                    node = grand;
                }
                else
                {
                    if (node == parent.Right)
                    {
                        node = parent;
                        RotateLeft(node);
                        parent = node.Parent;
                    }
                    parent.IsMarked = false;
                    grand.IsMarked = true;
                    RotateRight(grand);
                }
            }
            else
            {
                TreeNode<T> uncle = grand.Left;
                if (uncle != null && uncle.IsMarked)
                {
                    parent.IsMarked = false;
                    uncle.IsMarked = false;
                    grand.IsMarked = true;
                    node = grand;
                }
                else
                {
                    if (node == parent.Left)
                    {
                        node = parent;
                        RotateRight(node);
                        parent = node.Parent;
                    }
                    parent.IsMarked = false;
                    grand.IsMarked = true;
                    RotateLeft(grand);
                }
            }
        }
        root.IsMarked = false;
    }

    private void RemoveNode(TreeNode<T> node)
    {
        if (node.Left != null && node.Right != null)
        {
            // Swap the node with its in-order successor so that it has at most one child.
            TreeNode<T> next = node.Right.GetLeftMost();
            SwapPositions(node, next);
        }
        TreeNode<T> child = node.Left ?? node.Right;
        TreeNode<T> parent = node.Parent;
        comparer.Detach(node);
        ReplaceInParent(node, child);
        node.Left = node.Right = node.Parent = null;
        count--;
        if (parent != null) comparer.Attach(parent);
        if (!node.IsMarked)
        {
            if (child != null && child.IsMarked) child.IsMarked = false;
            else FixAfterRemove(child, parent);
        }
        if (root != null) root.IsMarked = false;
    }

    private void FixAfterRemove(TreeNode<T> node, TreeNode<T> parent)
    {
        while (node != root && (node == null || !node.IsMarked))
        {
            if (node == parent.Left)
            {
                TreeNode<T> sibling = parent.Right;
                if (sibling.IsMarked)
                {
                    sibling.IsMarked = false;
                    parent.IsMarked = true;
                    RotateLeft(parent);
                    sibling = parent.Right;
                }
                if (!IsRed(sibling.Left) && !IsRed(sibling.Right))
                {
                    sibling.IsMarked = true;
                    node = parent;
                    parent = node.Parent;
                }
                else
                {
                    if (!IsRed(sibling.Right))
                    {
                        sibling.Left.IsMarked = false;
                        sibling.IsMarked = true;
                        RotateRight(sibling);
                        sibling = parent.Right;
                    }
                    sibling.IsMarked = parent.IsMarked;
                    parent.IsMarked = false;
                    sibling.Right.IsMarked = false;
                    RotateLeft(parent);
                    node = root;
                }
            }
            else
            {
                TreeNode<T> sibling = parent.Left;
                if (sibling.IsMarked)
                {
                    sibling.IsMarked = false;
                    parent.IsMarked = true;
                    RotateRight(parent);
                    sibling = parent.Left;
                }
                if (!IsRed(sibling.Left) && !IsRed(sibling.Right))
                {
                    sibling.IsMarked = true;
                    node = parent;
                    parent = node.Parent;
                }
                else
                {
                    if (!IsRed(sibling.Left))
                    {
                        sibling.Right.IsMarked = false;
                        sibling.IsMarked = true;
                        RotateLeft(sibling);
                        sibling = parent.Left;
                    }
                    sibling.IsMarked = parent.IsMarked;
                    parent.IsMarked = false;
                    sibling.Left.IsMarked = false;
                    RotateRight(parent);
                    node = root;
                }
            }
        }
        if (node != null) node.IsMarked = false;
    }

    private static bool IsRed(TreeNode<T> node)
    {
        return node != null && node.IsMarked;
    }

    /// <summary>Exchanges the places (links and colours) of a node and its in-order successor.</summary>
    private void SwapPositions(TreeNode<T> node, TreeNode<T> next)
    {
        bool red = node.IsMarked;
        node.IsMarked = next.IsMarked;
        next.IsMarked = red;

        TreeNode<T> nodeParent = node.Parent;
        TreeNode<T> nodeLeft = node.Left;
        TreeNode<T> nextRight = next.Right;

        if (node.Right == next)
        {
            next.Right = node;
            node.Parent = next;
        }
        else
        {
            TreeNode<T> nextParent = next.Parent;
            next.Right = node.Right;
            next.Right.Parent = next;
            nextParent.Left = node;
            node.Parent = nextParent;
        }
        next.Left = nodeLeft;
        nodeLeft.Parent = next;
        node.Left = null;
        node.Right = nextRight;
        if (nextRight != null) nextRight.Parent = node;

        next.Parent = nodeParent;
        if (nodeParent == null) root = next;
        else if (nodeParent.Left == node) nodeParent.Left = next;
        else nodeParent.Right = next;

        comparer.Attach(node);
    }

    private void ReplaceInParent(TreeNode<T> node, TreeNode<T> replacement)
    {
        TreeNode<T> parent = node.Parent;
        if (parent == null) root = replacement;
        else if (parent.Left == node) parent.Left = replacement;
        else parent.Right = replacement;
        if (replacement != null) replacement.Parent = parent;
    }

    private void RotateLeft(TreeNode<T> node)
    {
        TreeNode<T> pivot = node.Right;
        ReplaceInParent(node, pivot);
        node.Right = pivot.Left;
        if (node.Right != null) node.Right.Parent = node;
        pivot.Left = node;
        node.Parent = pivot;
        comparer.Replace(node);
        comparer.Replace(pivot);
    }

    private void RotateRight(TreeNode<T> node)
    {
        TreeNode<T> pivot = node.Left;
        ReplaceInParent(node, pivot);
        node.Left = pivot.Right;
        if (node.Left != null) node.Left.Parent = node;
        pivot.Right = node;
        node.Parent = pivot;
        comparer.Replace(node);
        comparer.Replace(pivot);
    }
}
