/// <summary>
/// An ArrayList whose indexer and AppendItem are typed to BinaryAsset, casting each stored element
/// back when it is read.
/// </summary>
internal sealed class ItemList : System.Collections.ArrayList
{
    public int AppendItem(BinaryAsset item) { 
        return base.Add(item);
    }

    public new BinaryAsset this[int index]
    {
        get
        {
            return (BinaryAsset)base[index];
        }
        set
        {
            base[index] = value;
        }
    }
}
