/*
 * Labels of the viewer framework (the tab pages of VCardViewer). Each text is the one its name
 * gives.
 */
namespace ObmeNex.Views.Core
{
    public static class Strings
    {
        public const string General = "General";
        public const string Name = "Name";
        public const string Home = "Home";
        public const string Work = "Work";
        public const string Note = "Note";
    }
}
