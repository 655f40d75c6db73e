struct EntrySpan {

    private int count;
    private long position;

    public EntrySpan( long position, int count ) {
        this.position = position;
        this.count = count;
    }

    public int GetCount() {
        return count;
    }

    public long GetPosition() {
        return position;
    }

}
