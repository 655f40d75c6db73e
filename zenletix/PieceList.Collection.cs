using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

    sealed partial class PieceList : ICollection<LineInfo>, IList<LineInfo>, IEnumerable<LineInfo>, IEnumerable
    {
        public PieceList() { tree = new NodeTree<PieceNode, PieceComparer>(default(PieceComparer)); Clear(); }

        private TreeNode<PieceNode> NodeAt(int index) {
                if (index < 0 || index >= tree.Count) throw new ArgumentOutOfRangeException(nameof(index), index, "" + (tree.Count - 1));

                var node = tree.Root;

                for (
                    ; ;
                    ) {
                    if (node.Left != null && index < node.Left.Value.count) node = node.Left;
                    else {
                        if (node.Left != null) index -= node.Left.Value.count;
                        if (index == 0) return node;
                        --index;
                        node = node.Right;
                    }
                }
        }

        private static int IndexOfNode(TreeNode<PieceNode> node) {
                int index = node.Left != null ? node.Left.Value.count : 0;

                for (; node.Parent != null; node = node.Parent) {
                    if (node.Parent.Right == node) {
                        if (node.Parent.Left != null) index += node.Parent.Left.Value.count;
                        ++index;
                    }
                }

                return index;
        }

        private TreeNode<PieceNode> NodeAtOffset(int offset) {
                if (offset < 0 || offset > this.TotalLength()) throw new ArgumentOutOfRangeException(nameof(offset), offset, "" + this.TotalLength());

                if (offset == this.TotalLength()) {
                    if (tree.Root == null) throw new InvalidOperationException(StringDecoder.Lookup(1450701686));

                    return tree.Root.GetRightMost();
                }

                var node = tree.Root;

                for (
                    ; ;
                    ) {
                    if (node.Left != null && offset < node.Left.Value.size) node = node.Left;
                    else {
                        if (node.Left != null) offset -= node.Left.Value.size;
                        offset -= node.Value.line.GetSize();
                        if (offset < 0) return node;
                        node = node.Right;
                    }
                }
        }

        private static int OffsetOfNode(TreeNode<PieceNode> node) {
                int offset = node.Left != null ? node.Left.Value.size : 0;

                for (; node.Parent != null; node = node.Parent) {
                    if (node.Parent.Right == node) {
                        if (node.Parent.Left != null) offset += node.Parent.Left.Value.size;
                        offset += node.Parent.Value.line.GetSize();
                    }
                }

                return offset;
        }

        public LineInfo ItemAt(int offset) {
                return this.NodeAtOffset(offset).Value.line;
        }

        public int TotalLength() {
                return tree.Root == null ? 0 : tree.Root.Value.size;
        }

        public void SetItemSize(LineInfo line, int size) {
                if (line == null) throw new ArgumentNullException(nameof(line));

                TreeNode<PieceNode> node = line.Position.inner.node;

                line.SetLength(size);

                PieceComparer comparer = default(PieceComparer);
                comparer.Update(node);
        }

        public void RemoveItem(LineInfo line) {
                    tree.Remove(line.Position.inner);
        }

        public LineInfo InsertAfter(LineInfo previous, int size) {
                LineInfo line = new LineInfo();
                line.SetLength(size);
                line.SetState(previous.GetState());

                line.Position = this.InsertNode(previous.Position.inner.node, line);

                return line;
        }

        private PieceEnumerator InsertNode(TreeNode<PieceNode> after, LineInfo line) {
                TreeNode<PieceNode> node = new TreeNode<PieceNode>(new PieceNode(line));

                if (after.Right == null) {
                    tree.AddRight(after, node);

                } else {
                    tree.AddLeft(after.Right.GetLeftMost(), node);
                }


                return new PieceEnumerator(new NodeEnumerator<PieceNode>(node));
        }

        public int Count { get { return tree.Count; } }
        public LineInfo this[int index] {
                get {
                    LineInfo line = this.NodeAt(index).Value.line;
                    return line;
                }

            set { throw new NotSupportedException(); }
        }

        bool ICollection<LineInfo>.IsReadOnly { get { bool readOnly = true; return readOnly; } }

        public int IndexOf(LineInfo line) {
                int index = line.GetIndex();

                if (index < 0 || index >= Count) return -1;
                return object.ReferenceEquals(line, this[index]) ? index : -1;
        }

        void IList<LineInfo>.RemoveAt(int index) {
                throw new NotSupportedException();
        }

        [Conditional("DATACONSISTENCYTEST")] private void CheckConsistency() {
                if (tree.Root == null) Debug.Assert(Count == 0);
                else {
                        Debug.Assert(tree.Root.Value.count == Count);

                        CheckNode(tree.Root);
                }
        }

        private void CheckNode(TreeNode<PieceNode> node) {
                int count = 1;
                int size = node.Value.line.GetSize();

                if (node.Left != null) {
                        CheckNode(node.Left);

                        count += node.Left.Value.count;
                        size += node.Left.Value.size;
                }

                if (node.Right != null) {
                        CheckNode(node.Right);

                        count += node.Right.Value.count;
                        size += node.Right.Value.size;
                }

                Debug.Assert(node.Value.count == count);
                Debug.Assert(node.Value.size == size);
        }

        public string GetDebugText() {

                return tree.Dump();
        }

        public void Clear() {
                tree.Clear();

                LineInfo line = new LineInfo();
                line.SetLength(0);
                line.SetState(0);
                tree.Add(new PieceNode(line));

                line.Position = GetEnumeratorAt(0);
        }

        public bool Contains(LineInfo line) {

                return IndexOf(line) >= 0;
        }

        public void CopyTo(LineInfo[] array, int index) {
                if (array == null) throw new ArgumentNullException(nameof(array));

                using (PieceEnumerator it = GetPieceEnumerator()) {
                    while (it.MoveNext()) {
                        LineInfo line = it.Current;

                        array[index++] = line;
                    }
                }
        }

                IEnumerator<LineInfo> IEnumerable<LineInfo>.GetEnumerator() {
                    IEnumerator<LineInfo> enumerator = GetPieceEnumerator();

                    return enumerator;
                }

                IEnumerator IEnumerable.GetEnumerator() {
                    IEnumerator enumerator = GetPieceEnumerator();

                    return enumerator;
                }

        public PieceEnumerator GetPieceEnumerator() {
                PieceEnumerator enumerator = new PieceEnumerator(tree.GetNodeEnumerator());

                return enumerator;
        }

        public PieceEnumerator GetEnumeratorAt(int index) {
                PieceEnumerator enumerator = new PieceEnumerator(new NodeEnumerator<PieceNode>(this.NodeAt(index)));

                return enumerator;
        }

        public PieceEnumerator GetEnumeratorFromOffset(int offset) {

                return new PieceEnumerator(new NodeEnumerator<PieceNode>(this.NodeAtOffset(offset)));
        }

        void IList<LineInfo>.Insert(int index, LineInfo line) {
                throw new NotSupportedException();
        }

        void ICollection<LineInfo>.Add(LineInfo line) {
                throw new NotSupportedException();
        }

        bool ICollection<LineInfo>.Remove(LineInfo line) {
                throw new NotSupportedException();
        }

        internal partial struct PieceNode {
            public PieceNode(LineInfo line) {
                this.line = line;
                count = 1;
                size = line.GetSize();
            }

            // Used for debugging only.
            public override string ToString() {
                object[] parts = new object[13];
                parts[0] = "(";
                parts[1] = count;
                parts[2] = "/";
                parts[3] = size;
                parts[4] = " ";
                parts[5] = line.GetIndex();
                parts[6] = ":";
                parts[7] = line.GetOffset();
                parts[8] = ",";
                parts[9] = line.GetSize();
                parts[10] = ":";
                parts[11] = line.GetState();
                parts[12] = ")";


                return string.Concat(parts);
            }
        }

        private partial struct PieceComparer {
        }

        public partial struct PieceEnumerator : IEnumerator<LineInfo>, IEnumerator, IDisposable
        {
            static PieceEnumerator() {
                empty = default(PieceEnumerator);
            }

            internal PieceEnumerator(NodeEnumerator<PieceNode> inner) { this.inner = inner; }

            public LineInfo Current { get { return inner.Current.line; } }

                object IEnumerator.Current {
                    get { return inner.Current.line; }
                }

            public void Dispose() { }
            public bool MoveNext() {

                return inner.MoveNext();
            }

            void IEnumerator.Reset() { throw new NotSupportedException(); }
        }
    }
