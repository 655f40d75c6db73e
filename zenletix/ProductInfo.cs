using System;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// Static helpers for header dates, header fields and boundaries; none of them keep state between
/// calls.
/// </summary>
internal sealed class ProductInfo {
    /// <summary>
    /// Normalizes the text and rebuilds it into one fixed layout before DateTime.ParseExact. Text
    /// that survives the rewrites but does not split into the expected tokens throws a plain
    /// Exception rather than returning a default date.
    /// </summary>
    public static DateTime ParseDate(string value) {
        // Lowercasing first means the case-sensitive Replace calls below only need to match
        // lowercase forms.
        value = value.ToLower();
        value = value.Replace(StringDecoder.Lookup(1450648974), StringDecoder.Lookup(1450648984));
        value = value.Replace(StringDecoder.Lookup(1450648676), StringDecoder.Lookup(1450648686));
        value = value.Replace(StringDecoder.Lookup(1450648698), StringDecoder.Lookup(1450648644));
        value = value.Replace(StringDecoder.Lookup(1450648656), StringDecoder.Lookup(1450648644));
        value = value.Replace(StringDecoder.Lookup(1450648666), StringDecoder.Lookup(1450648612));
        value = value.Replace(StringDecoder.Lookup(1450648624), StringDecoder.Lookup(1450648612));
        value = value.Replace(StringDecoder.Lookup(1450648634), StringDecoder.Lookup(1450648580));
        value = value.Replace(StringDecoder.Lookup(1450648592), StringDecoder.Lookup(1450648580));
        value = value.Replace(StringDecoder.Lookup(1450648602), StringDecoder.Lookup(1450648804));
        value = value.Replace(StringDecoder.Lookup(1450648816), StringDecoder.Lookup(1450648826));
        value = value.Replace(StringDecoder.Lookup(1450648774), StringDecoder.Lookup(1450648784));
        value = value.Replace(StringDecoder.Lookup(1450648793), StringDecoder.Lookup(1450648739));
        value = value.Replace(StringDecoder.Lookup(1450648748), StringDecoder.Lookup(1450648758));
        value = value.Replace(StringDecoder.Lookup(1450648767), StringDecoder.Lookup(1450648713));
        value = value.Replace(StringDecoder.Lookup(1450648722), StringDecoder.Lookup(1450648732));
        value = value.Replace(StringDecoder.Lookup(1450650469), StringDecoder.Lookup(1450650479));
        value = value.Replace(StringDecoder.Lookup(1450650488), StringDecoder.Lookup(1450650434));
        value = value.Replace(StringDecoder.Lookup(1450650443), StringDecoder.Lookup(1450650453));
        value = value.Replace(StringDecoder.Lookup(1450650462), StringDecoder.Lookup(1450650408));
        value = value.Replace(StringDecoder.Lookup(1450650417), StringDecoder.Lookup(1450650427));
        value = value.Replace(StringDecoder.Lookup(1450650372), StringDecoder.Lookup(1450650382));
        value = value.Replace(StringDecoder.Lookup(1450650391), StringDecoder.Lookup(1450650593));
        // Everything up to and including the first comma is dropped, so a leading word never
        // becomes a token; for example, 'tue, 5 ...' keeps only ' 5 ...'.
        if(value.IndexOf(',') > -1) {
            value = value.Substring(value.IndexOf(',') + 1);
        }

        // Text from the first occurrence of this marker onward is cut off before tokenizing.
        if(value.IndexOf(StringDecoder.Lookup(1450650602)) > -1) {
            value = value.Substring(0, value.IndexOf(StringDecoder.Lookup(1450650602)));
        }

        value = value.Trim();
        // Repeats until no occurrence remains, because a single Replace pass can leave new
        // occurrences where replaced text meets its neighbours.
        while(value.IndexOf(StringDecoder.Lookup(1450650611)) > -1) {
            value = value.Replace(StringDecoder.Lookup(1450650611), StringDecoder.Lookup(1450673120));
        }

        string timeText = string.Empty;
        // Slots 0 to 2 take the three date fields, 3 to 5 the time fields and 6 the final token,
        // matching the order in which the text is rebuilt below.
        string[] parts = new string[7];
        string[] tokens = value.Split(' ');
        // Five tokens is the spaced form: three date fields, the time, then a last token. For
        // example, '5 x 2021 09:07 z' gives parts 0 to 2 of '5', 'x' and '2021', time '09:07', and
        // parts[6] 'z'.
        if(tokens.Length == 5) {
            parts[0] = tokens[0];
            parts[1] = tokens[1];
            parts[2] = tokens[2];
            timeText = tokens[3];
            parts[6] = tokens[4];
        } else if(tokens.Length == 3) {
            // With three tokens, the first must hold the three date fields joined by '-', as in
            // 'a-b-c 09:07 z'; any other token count throws.
            string[] dateTokens = tokens[0].Split('-');
            if(dateTokens.Length == 3) {
                parts[0] = dateTokens[0];
                parts[1] = dateTokens[1];
                parts[2] = dateTokens[2];
                timeText = tokens[1];
                parts[6] = tokens[2];
            } else {
                throw new Exception(StringDecoder.Lookup(1450650620));
            }
        } else {
            throw new Exception(StringDecoder.Lookup(1450650620));
        }

        // Two time fields are accepted, with the seconds slot filled from a fixed value; one
        // field, or four or more, throws.
        string[] timeTokens = timeText.Split(':');
        if(timeTokens.Length == 3) {
            parts[3] = timeTokens[0];
            parts[4] = timeTokens[1];
            parts[5] = timeTokens[2];
        } else if(timeTokens.Length == 2) {
            parts[3] = timeTokens[0];
            parts[4] = timeTokens[1];
            parts[5] = StringDecoder.Lookup(1450650588);
        } else {
            throw new Exception(StringDecoder.Lookup(1450650620));
        }

        // Each field is rebuilt with its separator. A one-character day, month, hour, minute or
        // second gets a fixed prefix, so the field reaches ParseExact in the same form whether the
        // source wrote one character or two.
        string text = string.Empty;
        if(parts[0].Length == 1) {
            text = text + StringDecoder.Lookup(1450672980) + parts[0] + StringDecoder.Lookup(1450673120);
        } else {
            text = text + parts[0] + StringDecoder.Lookup(1450673120);
        }

        if(parts[1].Length == 1) {
            text = text + StringDecoder.Lookup(1450672980) + parts[1] + StringDecoder.Lookup(1450673120);
        } else {
            text = text + parts[1] + StringDecoder.Lookup(1450673120);
        }

        // The year is padded only when it has exactly two characters, using a different prefix; a
        // four-character year passes through unchanged.
        if(parts[2].Length == 2) {
            text = text + StringDecoder.Lookup(1450650533) + parts[2] + StringDecoder.Lookup(1450673120);
        } else {
            text = text + parts[2] + StringDecoder.Lookup(1450673120);
        }

        if(parts[3].Length == 1) {
            text = text + StringDecoder.Lookup(1450672980) + parts[3] + StringDecoder.Lookup(1450691058);
        } else {
            text = text + parts[3] + StringDecoder.Lookup(1450691058);
        }

        if(parts[4].Length == 1) {
            text = text + StringDecoder.Lookup(1450672980) + parts[4] + StringDecoder.Lookup(1450691058);
        } else {
            text = text + parts[4] + StringDecoder.Lookup(1450691058);
        }

        if(parts[5].Length == 1) {
            text = text + StringDecoder.Lookup(1450672980) + parts[5] + StringDecoder.Lookup(1450673120);
        } else {
            text = text + parts[5] + StringDecoder.Lookup(1450673120);
        }

        // The last token is appended with no separator after it. Parsing uses invariant format
        // info, so the result does not depend on the current culture.
        text += parts[6];
        string format = StringDecoder.Lookup(1450650542);
        return DateTime.ParseExact(text, format, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None);
    }

    /// <summary>
    /// Converts to UTC first, so the written value names the same instant whatever the machine's
    /// local zone; invariant format info keeps the text culture-independent.
    /// </summary>
    public static string FormatDate(DateTime date) {
        return date.ToUniversalTime().ToString(StringDecoder.Lookup(1450649354), DateTimeFormatInfo.InvariantInfo);
    }

    /// <summary>
    /// Reads lines until the first empty line or the end of the stream and returns them joined,
    /// each followed by CR LF.
    /// </summary>
    public static string ReadAllLines(Stream stream) {
        byte[] array = new byte[] {
                13,
                10
                };
        MemoryStream memoryStream = new MemoryStream();
        LineReader reader = new LineReader(stream);
        byte[] line = reader.ReadLine();
        while(line != null) {
            // An empty line ends the loop before it is written, so the result never contains the
            // blank terminator line.
            if(line.Length == 0) {
                break;
            }

            memoryStream.Write(line, 0, line.Length);
            memoryStream.Write(array, 0, array.Length);
            line = reader.ReadLine();
        }

        // The bytes are turned back into text with the system ANSI code page, the same encoding
        // FindHeaderField uses to re-encode them.
        return Encoding.Default.GetString(memoryStream.ToArray());
    }

    /// <summary>
    /// Consumes the header block of the stream and returns the first matching field's value, or an
    /// empty string.
    /// </summary>
    public static string ExtractHeaderFromStream(string name, Stream stream) {
        return FindHeaderField(name, ReadAllLines(stream));
    }

    /// <summary>
    /// Returns the rest of the first line that starts with name (ignoring case), trimmed, plus any
    /// continuation lines. The test is a prefix test only, so the name the caller passes, with or
    /// without a trailing separator, decides which lines match. Returns an empty string when
    /// nothing matches.
    /// </summary>
    public static string FindHeaderField(string name, string headers) {
        using(TextReader textReader = new StreamReader(new MemoryStream(Encoding.Default.GetBytes(headers)))) {
            for(string line = textReader.ReadLine(); line != null; line = textReader.ReadLine()) {
                if(line.ToUpper().StartsWith(name.ToUpper())) {
                    string text2 = line.Substring(name.Length).Trim();
                    line = textReader.ReadLine();
                    // A following line that begins with either marker continues the field and is
                    // appended untrimmed, with nothing between the pieces; the first line that
                    // starts with neither marker ends the value.
                    while(line != null && (line.StartsWith(StringDecoder.Lookup(1450697282)) || line.StartsWith(StringDecoder.Lookup(1450673120)))) {
                        text2 += line;
                        line = textReader.ReadLine();
                    }

                    return text2;
                }
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Finds the first case-insensitive occurrence of parameter anywhere in the field value and
    /// skips the name plus one following character. For example, a parameter 'p' found at index 3
    /// keeps the text from index 5. The value then runs to the closing quote mark when it starts
    /// with one, otherwise to the first terminator or the end.
    /// </summary>
    public static string ExtractParameterValue(string name, string parameter, string headers) {
        string text = FindHeaderField(name, headers);
        if(text.Length > 0) {
            int num = text.ToUpper().IndexOf(parameter.ToUpper());
            if(num > -1) {
                text = text.Substring(num + parameter.Length + 1);
                if(text.StartsWith(StringDecoder.Lookup(1450684923))) {
                    return text.Substring(1, text.IndexOf(StringDecoder.Lookup(1450684923), 1) - 1);
                }

                int num2 = text.Length;
                if(text.IndexOf(StringDecoder.Lookup(1450673120)) > -1) {
                    num2 = text.IndexOf(StringDecoder.Lookup(1450673120));
                }

                return text.Substring(0, num2);
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Builds the boundary from two fresh GUIDs, with one character stripped from their text,
    /// framed by three fixed pieces; two calls practically never return the same value.
    /// </summary>
    public static string GenerateBoundary() {
        Guid guid = Guid.NewGuid();
        Guid guid2 = Guid.NewGuid();
        string[] array = new string[5];
        array[0] = StringDecoder.Lookup(1450649572);
        array[1] = guid.ToString().Replace(StringDecoder.Lookup(1450696899), string.Empty);
        array[2] = StringDecoder.Lookup(1450649580);
        array[3] = guid2.ToString().Replace(StringDecoder.Lookup(1450696899), string.Empty);
        array[4] = StringDecoder.Lookup(1450649588);
        return string.Concat(array);
    }
}
