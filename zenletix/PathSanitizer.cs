using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Turns file-system paths into archive entry names. It strips an optional base path, the root, and
/// leading and trailing slashes, and replaces characters an entry name must not hold with '_'.
/// </summary>
internal sealed class PathSanitizer : ITextTransform {
    /// <summary>
    /// Stored lowercased by SetBasePath and matched against a lowercased copy of each name, so the
    /// prefix test ignores case.
    /// </summary>
    private string basePath;

    private static readonly char[] invalidEntryChars;

    private static readonly char[] invalidPathChars;

    /// <summary>
    /// Builds two sets from the platform's invalid path characters: the path set adds '?' and '*',
    /// and the entry set also adds backslash and ':'.
    /// </summary>
    static PathSanitizer() {
        char[] invalid = Path.GetInvalidPathChars();
        int length = invalid.Length + 2;
        invalidPathChars = new char[length];
        Array.Copy(invalid, 0, invalidPathChars, 0, invalid.Length);
        invalidPathChars[length - 1] = '*';
        invalidPathChars[length - 2] = '?';
        length = invalid.Length + 4;
        invalidEntryChars = new char[length];
        Array.Copy(invalid, 0, invalidEntryChars, 0, invalid.Length);
        invalidEntryChars[length - 1] = ':';
        invalidEntryChars[length - 2] = '\\';
        invalidEntryChars[length - 3] = '*';
        invalidEntryChars[length - 4] = '?';
    }

    /// <summary>
    /// Encodes name as an entry name and makes sure it ends with the trailing marker. Throws when
    /// nothing is left after encoding, such as for a name made only of slashes.
    /// </summary>
    public string Decode(string name) {
        name = Encode(name);
        if(name.Length > 0) {
            if(!name.EndsWith(StringDecoder.Lookup(1450680657))) {
                name += StringDecoder.Lookup(1450680657);
            }
        } else {
            throw new ZipException(StringDecoder.Lookup(1450669237));
        }

        return name;
    }

    public string Encode(string name) {
        if(name == null) {
            return string.Empty;
        }

        string lowerName = name.ToLower();
        // The prefix is tested on the lowercased text but removed from the original, so the rest
        // of the name keeps its case. For example, base C:\Data with name C:\Data\x leaves \x.
        if(basePath != null && lowerName.IndexOf(basePath) == 0) {
            name = name.Substring(basePath.Length);
        }

        name = name.Replace(StringDecoder.Lookup(1450676811), StringDecoder.Lookup(1450680657));
        name = PathRootStripper.StripRootPath(name);
        // Slashes are trimmed at both ends, so '/a/b/' becomes 'a/b'.
        while(name.Length > 0 && name[0] == '/') {
            name = name.Remove(0, 1);
        }

        while(name.Length > 0 && name[name.Length - 1] == '/') {
            name = name.Remove(name.Length - 1, 1);
        }

        // Each pass removes only the first character of the match and then searches again, so
        // repeated runs shrink until none remain.
        for(int index = name.IndexOf(StringDecoder.Lookup(1450666650)); index >= 0; index = name.IndexOf(StringDecoder.Lookup(1450666650))) {
            name = name.Remove(index, 1);
        }

        name = ReplaceInvalidChars(name, '_');
        return name;
    }

    public string GetBasePath() {
        return basePath;
    }

    public void SetBasePath(string value) {
        basePath = value;
        if(basePath != null) {
            basePath = basePath.ToLower();
        }
    }

    /// <summary>
    /// Replaces every character from the entry set with replacement, building a copy only when one
    /// is found. Throws PathTooLongException when the name is longer than 65535 characters.
    /// </summary>
    private static string ReplaceInvalidChars(string name, char replacement) {
        int index = name.IndexOfAny(invalidEntryChars);
        if(index >= 0) {
            StringBuilder stringBuilder = new StringBuilder(name);
            while(index >= 0) {
                stringBuilder[index] = replacement;
                if(index >= name.Length) {
                    index = -1;
                } else {
                    index = name.IndexOfAny(invalidEntryChars, index + 1);
                }
            }

            name = stringBuilder.ToString();
        }

        if(name.Length > 65535) {
            throw new PathTooLongException();
        }

        return name;
    }

    /// <summary>
    /// Relaxed mode checks only the path set, so it allows backslash, colon and a leading '/'.
    /// Strict mode uses the entry set and also rejects a leading '/'. A null name is never valid.
    /// </summary>
    public static bool IsValidName(string name, bool relaxed) {
        bool valid = name != null;
        if(valid) {
            if(relaxed) {
                valid = name.IndexOfAny(invalidPathChars) < 0;
            } else {
                valid = (name.IndexOfAny(invalidEntryChars) < 0 && name.IndexOf('/') != 0);
            }
        }

        return valid;
    }

    /// <summary>
    /// The same test as IsValidName in strict mode.
    /// </summary>
    public static bool IsSafePath(string name) {
        return name != null && name.IndexOfAny(invalidEntryChars) < 0 && name.IndexOf('/') != 0;
    }
}
