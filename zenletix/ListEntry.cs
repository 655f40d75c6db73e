/*
 * Holds an entry's text, description, image index and weight. It inserts its text into an edit
 * context and orders entries by text, ignoring case.
 */
using System;

internal sealed class ListEntry : IToken {
    private string text;
    private string description;
    private int imageIndex;
    private double weight;
    /// <summary>
    /// The msg, path and lineNo arguments become Text, Description and ImageIndex; Weight stays 0
    /// until SetWeight is called.
    /// </summary>
    public ListEntry(string msg, string path, int lineNo) {
        this.text = msg;
        this.description = path;
        this.imageIndex = lineNo;
    }
    public int ImageIndex { get { return imageIndex; } }
    public string Text { get { return text; } set { text = value; } }
    public string Description { get { return description; } }
    public double Weight { get { return weight; } }
    public void SetWeight(double theDouble) {
        this.weight = theDouble;
    }
    /// <summary>
    /// Inserts Text at the context and always returns false.
    /// </summary>
    public bool Insert(EditContext context, char current) {
        context.InsertString(text);
        return false;
    }
    /// <summary>
    /// Orders two tokens by Text with an invariant, case-insensitive comparison, so "abc" and "ABC"
    /// compare equal; a null argument throws ArgumentNullException.
    /// </summary>
    public static int CompareLabels(IToken v1, IToken v2) {
        if (v1 == null) {
            throw new ArgumentNullException(StringDecoder.Lookup(1450704669));
        }
        if (v2 == null) {
            throw new ArgumentNullException(StringDecoder.Lookup(1450704869));
        }
        return string.Compare(v1.Text, v2.Text, StringComparison.InvariantCultureIgnoreCase);
    }
}
