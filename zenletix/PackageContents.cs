sealed internal class PackageContents {

    private global::System.Collections.Generic.List<ItemGroup> items;
    private global::System.Collections.Generic.List<ExtraItem> extras;

    public PackageContents() {
        items = new global::System.Collections.Generic.List<ItemGroup>();
        extras = new global::System.Collections.Generic.List<ExtraItem>();
    }

    public global::System.Collections.Generic.List<ItemGroup> GetItems() {
        return items;
    }

    public void SetItems( global::System.Collections.Generic.List<ItemGroup> value ) {
        items = value;
    }

    public global::System.Collections.Generic.List<ExtraItem> GetExtras() {
        return extras;
    }

    public void SetExtras( global::System.Collections.Generic.List<ExtraItem> value ) {
        extras = value;
    }

}
