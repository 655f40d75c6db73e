// Stands for LumiSoft.Net's vCard classes (LumiSoft.Net.Mime.vCard, VCardViewer): a vCard
// (versions 2.1, 3.0 and 4.0) read from a file into its name, addresses, phone numbers, e-mail
// addresses, photo and texts; the e-mail list is edited in memory (add, remove, preferred flag).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace LumiSoft.Net.Mime.vCard
{
    [Flags]
    public enum EmailAddressType_enum
    {
        NotSpecified = 0,
        Preferred = 1,
        Internet = 2,
        X400 = 4,
    }

    [Flags]
    public enum PhoneNumberType_enum
    {
        NotSpecified = 0,
        Preferred = 1,
        Home = 2,
        Msg = 4,
        Work = 8,
        Voice = 16,
        Fax = 32,
        Cellular = 64,
        Video = 128,
        Pager = 256,
        BBS = 512,
        Modem = 1024,
        Car = 2048,
        ISDN = 4096,
        PCS = 8192,
    }

    [Flags]
    public enum DeliveryAddressType_enum
    {
        NotSpecified = 0,
        Preferred = 1,
        Domestic = 2,
        International = 4,
        Postal = 8,
        Parcel = 16,
        Home = 32,
        Work = 64,
    }

    /// <summary>The structured name (N): family;given;additional;prefix;suffix.</summary>
    public class Name
    {
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string AdditionalNames { get; set; }
        public string HonorificPerfix { get; set; }
        public string HonorificSuffix { get; set; }
    }

    public class EmailAddress
    {
        public EmailAddress(EmailAddressType_enum type, string email)
        {
            EmailType = type;
            Email = email;
        }

        public EmailAddressType_enum EmailType { get; set; }
        public string Email { get; set; }
    }

    public class PhoneNumber
    {
        public PhoneNumber(PhoneNumberType_enum type, string number)
        {
            NumberType = type;
            Number = number;
        }

        public PhoneNumberType_enum NumberType { get; set; }
        public string Number { get; set; }
    }

    /// <summary>A postal address (ADR): box;extended;street;locality;region;postal code;country.</summary>
    public class DeliveryAddress
    {
        public DeliveryAddressType_enum AddressType { get; set; }
        public string Street { get; set; }
        public string Locality { get; set; }
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class EmailAddressCollection : IEnumerable<EmailAddress>
    {
        private readonly List<EmailAddress> items = new List<EmailAddress>();

        public EmailAddress Add(EmailAddressType_enum type, string email)
        {
            EmailAddress address = new EmailAddress(type, email);
            items.Add(address);
            return address;
        }

        public void Remove(EmailAddress item)
        {
            items.Remove(item);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public EmailAddress this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<EmailAddress> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class PhoneNumberCollection : IEnumerable<PhoneNumber>
    {
        private readonly List<PhoneNumber> items = new List<PhoneNumber>();

        internal void Add(PhoneNumber number)
        {
            items.Add(number);
        }

        public IEnumerator<PhoneNumber> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DeliveryAddressCollection : IEnumerable<DeliveryAddress>
    {
        private readonly List<DeliveryAddress> items = new List<DeliveryAddress>();

        internal void Add(DeliveryAddress address)
        {
            items.Add(address);
        }

        public IEnumerator<DeliveryAddress> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class vCard
    {
        public vCard()
        {
            EmailAddresses = new EmailAddressCollection();
            PhoneNumbers = new PhoneNumberCollection();
            Addresses = new DeliveryAddressCollection();
            BirthDate = DateTime.MinValue;
        }

        public Image Photo { get; set; }
        public string FormattedName { get; set; }
        public Name Name { get; set; }
        public string NickName { get; set; }
        public DateTime BirthDate { get; set; }
        public string Title { get; set; }
        /// <summary>The organisation's units as written: company;department;unit.</summary>
        public string Organization { get; set; }
        public string HomeURL { get; set; }
        public string WorkURL { get; set; }
        public string NoteText { get; set; }
        public EmailAddressCollection EmailAddresses { get; private set; }
        public PhoneNumberCollection PhoneNumbers { get; private set; }
        public DeliveryAddressCollection Addresses { get; private set; }

        /// <summary>
        /// Reads the first card of a .vcf file.
        /// </summary>
        public void Parse(string file)
        {
            foreach (string line in Unfold(File.ReadAllText(file, Encoding.UTF8)))
            {
                int colon = ValueStart(line);
                if (colon < 0)
                    continue;
                string[] head = line.Substring(0, colon).Split(';');
                string name = head[0].Substring(head[0].IndexOf('.') + 1).ToUpperInvariant();
                List<string> types = new List<string>();
                string encoding = null;
                string charset = null;
                for (int i = 1; i < head.Length; i++)
                {
                    string[] pair = head[i].Split(new char[] { '=' }, 2);
                    string key = pair[0].Trim().ToUpperInvariant();
                    if (pair.Length == 1)
                        types.Add(key);
                    else if (key == "TYPE")
                        types.AddRange(pair[1].Trim('"').ToUpperInvariant().Split(','));
                    else if (key == "ENCODING")
                        encoding = pair[1].ToUpperInvariant();
                    else if (key == "CHARSET")
                        charset = pair[1];
                    else if (key == "PREF")
                        types.Add("PREF");
                }
                string value = line.Substring(colon + 1);
                if (encoding == "QUOTED-PRINTABLE")
                    value = DecodeQuotedPrintable(value, charset);

                if (name == "END")
                    break;
                Apply(name, types, encoding, value);
            }
        }

        private void Apply(string name, List<string> types, string encoding, string value)
        {
            string[] parts = SplitStructured(value);
            switch (name)
            {
                case "FN":
                    FormattedName = parts[0];
                    break;
                case "N":
                    Name = new Name();
                    Name.LastName = Part(parts, 0);
                    Name.FirstName = Part(parts, 1);
                    Name.AdditionalNames = Part(parts, 2);
                    Name.HonorificPerfix = Part(parts, 3);
                    Name.HonorificSuffix = Part(parts, 4);
                    break;
                case "NICKNAME":
                    NickName = parts[0];
                    break;
                case "BDAY":
                    BirthDate = ParseDate(value);
                    break;
                case "TITLE":
                    Title = parts[0];
                    break;
                case "ORG":
                    Organization = string.Join(";", parts);
                    break;
                case "NOTE":
                    NoteText = parts[0];
                    break;
                case "URL":
                    if (types.Contains("WORK"))
                        WorkURL = parts[0];
                    else
                        HomeURL = parts[0];
                    break;
                case "EMAIL":
                    EmailAddressType_enum emailType = EmailAddressType_enum.NotSpecified;
                    if (types.Contains("PREF"))
                        emailType |= EmailAddressType_enum.Preferred;
                    if (types.Contains("INTERNET"))
                        emailType |= EmailAddressType_enum.Internet;
                    if (types.Contains("X400"))
                        emailType |= EmailAddressType_enum.X400;
                    EmailAddresses.Add(emailType, parts[0]);
                    break;
                case "TEL":
                    PhoneNumberType_enum phoneType = PhoneNumberType_enum.NotSpecified;
                    foreach (string type in types)
                        phoneType |= PhoneType(type);
                    PhoneNumbers.Add(new PhoneNumber(phoneType, value.StartsWith("tel:") ? value.Substring(4) : parts[0]));
                    break;
                case "ADR":
                    DeliveryAddress address = new DeliveryAddress();
                    foreach (string type in types)
                        address.AddressType |= AddressType(type);
                    address.Street = Part(parts, 2);
                    address.Locality = Part(parts, 3);
                    address.Region = Part(parts, 4);
                    address.PostalCode = Part(parts, 5);
                    address.Country = Part(parts, 6);
                    Addresses.Add(address);
                    break;
                case "PHOTO":
                    byte[] data = null;
                    if (encoding == "B" || encoding == "BASE64")
                        data = Convert.FromBase64String(value);
                    else if (value.StartsWith("data:") && value.Contains(";base64,"))
                        data = Convert.FromBase64String(value.Substring(value.IndexOf(',') + 1));
                    if (data != null)
                        Photo = Image.FromStream(new MemoryStream(data));
                    break;
            }
        }

        private static PhoneNumberType_enum PhoneType(string type)
        {
            switch (type)
            {
                case "PREF": return PhoneNumberType_enum.Preferred;
                case "HOME": return PhoneNumberType_enum.Home;
                case "MSG": return PhoneNumberType_enum.Msg;
                case "WORK": return PhoneNumberType_enum.Work;
                case "VOICE": return PhoneNumberType_enum.Voice;
                case "FAX": return PhoneNumberType_enum.Fax;
                case "CELL": return PhoneNumberType_enum.Cellular;
                case "VIDEO": return PhoneNumberType_enum.Video;
                case "PAGER": return PhoneNumberType_enum.Pager;
                case "BBS": return PhoneNumberType_enum.BBS;
                case "MODEM": return PhoneNumberType_enum.Modem;
                case "CAR": return PhoneNumberType_enum.Car;
                case "ISDN": return PhoneNumberType_enum.ISDN;
                case "PCS": return PhoneNumberType_enum.PCS;
                default: return PhoneNumberType_enum.NotSpecified;
            }
        }

        private static DeliveryAddressType_enum AddressType(string type)
        {
            switch (type)
            {
                case "PREF": return DeliveryAddressType_enum.Preferred;
                case "DOM": return DeliveryAddressType_enum.Domestic;
                case "INTL": return DeliveryAddressType_enum.International;
                case "POSTAL": return DeliveryAddressType_enum.Postal;
                case "PARCEL": return DeliveryAddressType_enum.Parcel;
                case "HOME": return DeliveryAddressType_enum.Home;
                case "WORK": return DeliveryAddressType_enum.Work;
                default: return DeliveryAddressType_enum.NotSpecified;
            }
        }

        private static string Part(string[] parts, int index)
        {
            return index < parts.Length ? parts[index] : string.Empty;
        }

        // The lines of the file with folded lines joined: a line that begins with a space or tab
        // continues the one before; in quoted-printable values a line ending in '=' continues too.
        private static List<string> Unfold(string text)
        {
            List<string> lines = new List<string>();
            string[] raw = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int i = 0; i < raw.Length; i++)
            {
                string line = raw[i];
                if (lines.Count > 0 && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    lines[lines.Count - 1] += line.Substring(1);
                    continue;
                }
                while (line.EndsWith("=") && line.ToUpperInvariant().Contains("QUOTED-PRINTABLE") && i + 1 < raw.Length)
                    line = line.Substring(0, line.Length - 1) + raw[++i];
                if (line.Length > 0)
                    lines.Add(line);
            }
            return lines;
        }

        // The colon that ends the name and parameters (a quoted parameter value may hold one).
        private static int ValueStart(string line)
        {
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                    quoted = !quoted;
                else if (line[i] == ':' && !quoted)
                    return i;
            }
            return -1;
        }

        // A value's components split at unescaped semicolons, each unescaped (\n, \, \; \\).
        private static string[] SplitStructured(string value)
        {
            List<string> parts = new List<string>();
            StringBuilder part = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '\\' && i + 1 < value.Length)
                {
                    char next = value[++i];
                    part.Append(next == 'n' || next == 'N' ? '\n' : next);
                }
                else if (c == ';')
                {
                    parts.Add(part.ToString());
                    part.Length = 0;
                }
                else
                {
                    part.Append(c);
                }
            }
            parts.Add(part.ToString());
            return parts.ToArray();
        }

        private static string DecodeQuotedPrintable(string value, string charset)
        {
            MemoryStream bytes = new MemoryStream();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '=' && i + 2 < value.Length && Uri.IsHexDigit(value[i + 1]) && Uri.IsHexDigit(value[i + 2]))
                {
                    bytes.WriteByte(Convert.ToByte(value.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    byte[] chars = Encoding.UTF8.GetBytes(value[i].ToString());
                    bytes.Write(chars, 0, chars.Length);
                }
            }
            Encoding encoding = charset == null ? Encoding.UTF8 : Encoding.GetEncoding(charset);
            return encoding.GetString(bytes.ToArray());
        }

        private static DateTime ParseDate(string value)
        {
            string[] formats = { "yyyyMMdd", "yyyy-MM-dd", "yyyyMMdd'T'HHmmss", "yyyy-MM-dd'T'HH:mm:ss", "yyyy-MM-dd'T'HH:mm:ss'Z'", "yyyyMMdd'T'HHmmss'Z'" };
            DateTime date;
            if (DateTime.TryParseExact(value, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }
    }
}
