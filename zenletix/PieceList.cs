using System.Collections.Generic;

/// <summary>
/// The other half of the line table (PieceList.Collection.cs): the tree, the node aggregates (line count and
/// character count of each subtree) and the position lookups of a line.
/// </summary>
sealed partial class PieceList
{
    private readonly NodeTree<PieceNode, PieceComparer> tree;

    /// <summary>The zero-based index of a line in the table.</summary>
    internal static int IndexOf(TreeNode<PieceNode> node)
    {
        return IndexOfNode(node);
    }

    /// <summary>The offset of a line's first character.</summary>
    internal static int OffsetOf(TreeNode<PieceNode> node)
    {
        return OffsetOfNode(node);
    }

    internal partial struct PieceNode
    {
        internal LineInfo line;
        internal int count;
        internal int size;
    }

    private partial struct PieceComparer : ISortComparer<PieceNode>
    {
        public int Compare(PieceNode first, PieceNode second)
        {
            return first.line.GetOffset().CompareTo(second.line.GetOffset());
        }

        public bool AreEquivalent(PieceNode first, PieceNode second)
        {
            return object.ReferenceEquals(first.line, second.line);
        }

        public void Attach(TreeNode<PieceNode> node)
        {
            Update(node);
        }

        public void Detach(TreeNode<PieceNode> node)
        {
            // A leaving node needs no recount of its own: the tree recounts its former parent.
        }

        public void Replace(TreeNode<PieceNode> node)
        {
            Recount(node);
        }

        /// <summary>Recounts a node and every node above it.</summary>
        public void Update(TreeNode<PieceNode> node)
        {
            for (; node != null; node = node.Parent) Recount(node);
        }

        private static void Recount(TreeNode<PieceNode> node)
        {
            int count = 1;
            int size = node.Value.line.GetSize();
            if (node.Left != null)
            {
                count += node.Left.Value.count;
                size += node.Left.Value.size;
            }
            if (node.Right != null)
            {
                count += node.Right.Value.count;
                size += node.Right.Value.size;
            }
            node.Value.count = count;
            node.Value.size = size;
        }
    }

    public partial struct PieceEnumerator
    {
        private static readonly PieceEnumerator empty;
        internal NodeEnumerator<PieceNode> inner;

        /// <summary>False for the position of a line that is no longer in a table.</summary>
        public bool IsValid()
        {
            return inner.HasNode();
        }
    }
}
