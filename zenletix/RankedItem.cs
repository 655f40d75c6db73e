/*
 * An InsertAction that carries an integer rank; ToString formats the rank with the item's text and
 * detail.
 */
using System;

internal sealed class RankedItem : InsertAction {
    private int rank;
    public RankedItem(IDocument document, LineInfo speedMatches, int section)
        : base(document, speedMatches) {
        this.rank = section;
    }
    public int GetRank() {
        return rank;
    }
    public override string ToString() {
        return String.Format(StringDecoder.Lookup(1450703411), GetText(), GetDetail(), rank);
    }
}
