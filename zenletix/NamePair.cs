/// <summary>
/// Keeps two strings fixed at construction and returns them through GetFirst and GetSecond.
/// </summary>
internal sealed class NamePair {
    private string first = string.Empty;
    private string second = string.Empty;
    public NamePair(string value, string text) {
        this.first = value;
        this.second = text;
    }
    public string GetFirst() {
        return first;
    }
    public string GetSecond() {
        return second;
    }
}
