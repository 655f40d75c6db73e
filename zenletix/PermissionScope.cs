/*
 * The values the entries of a folder written recursively by SourceView.WriteEntry take: Enter
 * keeps the top entry's mode, user name, user id and link target until Exit, and
 * TargetView.GetDirectoryEntries applies them to each entry it makes.
 */
internal static class PermissionScope
{
    private static bool active;
    private static int mode;
    private static string userName;
    private static int userId;
    private static string linkTarget;

    public static void Enter(int modeValue, string userNameValue, int userIdValue, string linkTargetValue)
    {
        mode = modeValue;
        userName = userNameValue;
        userId = userIdValue;
        linkTarget = linkTargetValue;
        active = true;
    }

    public static void Exit()
    {
        active = false;
    }

    public static void Apply(TargetView entry)
    {
        if (active)
        {
            entry.SetMode(mode);
            entry.SetUserName(userName);
            entry.SetUserId(userId);
            entry.SetLinkTarget(linkTarget);
        }
    }
}
