/*
 * Labels of the contact viewer (VCardViewer's field captions, e-mail buttons and photo file
 * filter). Each text is the one its name gives; FilesDescJpg is an open-file
 * filter for JPEG pictures.
 */
namespace AltaNo.Transit
{
    public static class Strings
    {
        public const string FormattedName = "Formatted name";
        public const string FirstName = "First name";
        public const string MiddleName = "Middle name";
        public const string LastName = "Last name";
        public const string Prefix = "Prefix";
        public const string Nickname = "Nickname";
        public const string BirthDate = "Birth date";
        public const string EmailAddress = "E-mail address";
        public const string EmailAddresses = "E-mail addresses";
        public const string Add = "Add";
        public const string Remove = "Remove";
        public const string SetAsDefault = "Set as default";
        public const string HomeNumber = "Home number";
        public const string WorkNumber = "Work number";
        public const string MobileNumber = "Mobile number";
        public const string Pager = "Pager";
        public const string Telephone = "Telephone";
        public const string Fax = "Fax";
        public const string WebSite = "Web site";
        public const string Occupation = "Occupation";
        public const string Organization = "Organization";
        public const string Department = "Department";
        public const string Unit = "Unit";
        public const string Address = "Address";
        public const string City = "City";
        public const string Region = "Region";
        public const string PostalCode = "Postal code";
        public const string Country = "Country";
        public const string GeneralNotes = "General notes";
        public const string FilesDescJpg = "JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg";
    }
}
