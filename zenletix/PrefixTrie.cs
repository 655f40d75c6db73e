/// <summary>
/// Maps string keys to values in a 256-way trie indexed by character modulo 256. Without case
/// sensitivity, keys are upper-cased on insert and text on lookup. Add stores each key at the
/// shallowest node its prefix reaches, pushing a resident key deeper when paths meet. Lookup
/// returns the first value whose full key matches the document text.
/// </summary>
[System.Reflection.DefaultMember("Item")]
internal sealed class PrefixTrie {
    private bool caseSensitive;
    private int count;
    private TrieNode root = new TrieNode(null, null);
    public PrefixTrie(bool caseSensitive) {
        this.caseSensitive = caseSensitive;
    }

    public int GetCount() {
        return count;
    }

    /// <summary>为指定行搜索字典。</summary>
    /// <param name="line">指定的行。</param>
    /// <param name="start">开始搜索的字符位置。</param>
    /// <param name="length">要搜索的字符数。</param>
    /// <returns>搜索到的对象，如果无法找到，则是空引用（Visual Basic 中为 Nothing）。</returns>
    public object Lookup(IDocument document, LineInfo line, int start, int length) {
        if (length == 0)
            return null;
        TrieNode node = root;
        int offset = checked(line.GetOffset() + start);
        int index, slot;
        if (caseSensitive) {
            index = 0;
            while (index < length) {
                // Characters sharing a low byte share a slot, such as 'A' (65) and U+0141 (321),
                // so the stored key is checked against the text before a value is returned.
                slot = document.GetChar(checked(offset + index)) % 256;
                node = node.children[slot];
                if (node == null) {
                    return null;
                } else if (node.value != null && PatternMatcher.MatchesAt(document, offset, length, node.key)) {
                    return node.value;
                }
                index = checked(index + 1);
            }
        } else {
            index = 0;
            while (index < length) {
                slot = char.ToUpper(document.GetChar(checked(offset + index))) % 256;
                node = node.children[slot];
                if (node == null) {
                    return null;
                } else if (node.value != null && PatternMatcher.MatchesAtIgnoreCase(document, !caseSensitive, offset, length, node.key)) {
                    return node.value;
                }
                index = checked(index + 1);
            }
        }
        return null;
    }

    public void Add(string key, object value) {
        TrieNode parent = root, node = root;
        if (!caseSensitive)
            key = key.ToUpper();
        count = checked(count + 1);
        int depth = 0;
        while (depth < key.Length) {
            int slot = key[depth] % 256;
            node = node.children[slot];
            if (node == null) {
                // A missing slot ends the walk, and the whole key is stored here, at the first
                // depth where its prefix is unique.
                parent.children[slot] = new TrieNode(value, key);
                break;
            } else if (node.key != null && node.key.Length != depth) {
                string movedKey = node.key;
                object movedValue = node.value;
                // The resident key is cleared and reinserted from the root, so it moves deeper
                // past the shared prefix before this key continues.
                node.value = node.key = null;
                Add(movedKey, movedValue);
                count = checked(count - 1);
            }
            if (depth == checked(key.Length - 1)) {
                // The key ends at this node, so a repeated key overwrites the earlier value.
                node.key = key;
                node.value = value;
                break;
            }
            parent = node;
            depth = checked(depth + 1);
        }
    }

    private sealed class TrieNode {
        public string key;
        public object value;
        public TrieNode[] children = new TrieNode[256];
        public TrieNode(object value, string key) {
            this.key = key;
            this.value = value;
        }
    }
}
