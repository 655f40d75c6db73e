using System.Collections.Specialized;

/// <summary>
/// Reads the link the program was started with (its first command-line argument). The link carries
/// the session data of a share target: UrlParser decodes it into the values that
/// JiraAttachmentForm takes (target kind, user, server URL, issue, session). Without a link there
/// is no preset target and the user picks one.
/// </summary>
internal sealed class ReportSourceRegistry
{
    private static readonly ReportSourceRegistry instance = new ReportSourceRegistry();

    public static ReportSourceRegistry GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// The share target the link names, or null. A link that decodes to the Jira kind with a server
    /// URL, the data JiraAttachmentForm needs to use a session, selects the Jira target.
    /// </summary>
    public ReportSource FindSource(string argument)
    {
        NameValueCollection parameters = GetParameters(argument);
        if (parameters == null)
            return null;
        if (StringDecoder.Lookup(1450680942).Equals(parameters[StringDecoder.Lookup(1450673759)])
            && parameters[StringDecoder.Lookup(1450680900)] != null)
            return new QbFormFactory();
        return null;
    }

    /// <summary>The values decoded from the link, or null when the program got no argument.</summary>
    public NameValueCollection GetParameters(string argument)
    {
        if (argument == null)
            return null;
        return new UrlParser().DecodeLoadUrl(argument);
    }
}
