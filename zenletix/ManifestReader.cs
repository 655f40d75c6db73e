using System;
using System.Collections;
using System.IO;
using System.Text;

internal sealed class ManifestReader {
   private MemoryStream source;
   private ArrayList entries;
   private string content = string.Empty;
   private string boundary = string.Empty;

   public ManifestReader(byte[] data) {
      this.source = new MemoryStream(data);
      this.content = ReadTextContent(this.source);
      this.boundary = FindField(StringDecoder.Lookup(1450651252), StringDecoder.Lookup(1450649957), this.content);
   }

   #region " Private helper methods "

   private string[] GetValueList(string text, string key) {
      string value = ManifestReader.FindValue(key, text);
      ArrayList items = new ArrayList();
      string current = string.Empty;
      bool inQuotes = false;
      for (int index = 0; index < value.Length; index++) {
         if (value[index] == '"') {
            if (inQuotes) {
               inQuotes = false;
            }
            else {
               inQuotes = true;
            }
         }
         if (index == value.Length - 1 || !inQuotes && value[index] == ',') {
            if (value[index] != ',') {
               current += value[index];
            }
            items.Add(MailEncoding.DecodeMimeWords(current));
            current = string.Empty;
         }
         else {
            current += value[index];
         }
      }
      if (items.Count > 0) {
         return (string[])items.ToArray(typeof(string));
      }
      return new string[] { string.Empty };
   }

   #endregion

   #region " Internal use methods "

   internal string GetFirstSegment(string text) {
      string value = ManifestReader.FindValue(StringDecoder.Lookup(1450650707), text);
      if (value.Length > 0) {
         return value.Split(new char[] { ';' })[0];
      }
      return StringDecoder.Lookup(1450649943);
   }

   internal ArrayList SplitEntries(MemoryStream stream, int offset, string separator) {
      ArrayList result = null;
      if (this.entries != null) {
         return this.entries;
      }
      result = new ArrayList();
      if (this.GetHeader().ToLower().IndexOf(StringDecoder.Lookup(1450650663)) == -1) {
         result.Add(new MimePart(stream.ToArray(), this));
         this.entries = result;
         return this.entries;
      }
      stream.Position = offset;
      if (separator.Length > 0) {
         MemoryStream buffer = new MemoryStream();
         LineReader reader = new LineReader(stream);
         byte[] line = reader.ReadLine();
         string text;
         while (line != null) {
            text = Encoding.Default.GetString(line);
            if (text.StartsWith(StringDecoder.Lookup(1450649564) + separator)) {
               break;
            }
            line = reader.ReadLine();
         }
         while (line != null) {
            string lineText = Encoding.Default.GetString(line);
            if (lineText.StartsWith(StringDecoder.Lookup(1450649564) + separator) && buffer.Length > 0) {
               result.Add(new MimePart(buffer.ToArray(), this));
               buffer.SetLength(0);
            }
            else {
               buffer.Write(line, 0, line.Length);
               buffer.Write(new byte[] { 13, 10 }, 0, 2);
            }
            line = reader.ReadLine();
         }
      }
      return result;
   }

   private void CollectEntries(ArrayList items, ArrayList target) {
      if (items != null) {
         target.AddRange(items);
      }
      if (items != null) {
         IEnumerator enumerator = items.GetEnumerator();
         while (enumerator.MoveNext()) {
            MimePart entry = (MimePart)enumerator.Current;
            this.CollectEntries(entry.GetChildren(), target);
         }
      }
   }

   public string GetValue(string key) {
      return ManifestReader.FindValue(key, this.content);
   }

   #endregion
   #region " Public helper methods "

   public static DateTime ParseDate(string value) {
      value = value.Replace(StringDecoder.Lookup(1450650680), StringDecoder.Lookup(1450648984));
      value = value.Replace(StringDecoder.Lookup(1450650626), StringDecoder.Lookup(1450648686));
      value = value.Replace(StringDecoder.Lookup(1450650636), StringDecoder.Lookup(1450648644));
      value = value.Replace(StringDecoder.Lookup(1450650646), StringDecoder.Lookup(1450648644));
      value = value.Replace(StringDecoder.Lookup(1450650848), StringDecoder.Lookup(1450648612));
      value = value.Replace(StringDecoder.Lookup(1450650858), StringDecoder.Lookup(1450648612));
      value = value.Replace(StringDecoder.Lookup(1450650868), StringDecoder.Lookup(1450648580));
      value = value.Replace(StringDecoder.Lookup(1450650878), StringDecoder.Lookup(1450648580));
      value = value.Replace(StringDecoder.Lookup(1450650824), StringDecoder.Lookup(1450648804));
      value = value.Replace(StringDecoder.Lookup(1450650834), StringDecoder.Lookup(1450648826));
      if (value.IndexOf(StringDecoder.Lookup(1450650602)) > -1) {
         value = value.Substring(0, value.IndexOf(StringDecoder.Lookup(1450650602)));
      }
      value = value.Trim();
      while (value.IndexOf(StringDecoder.Lookup(1450650611)) > -1) {
         value = value.Replace(StringDecoder.Lookup(1450650611), StringDecoder.Lookup(1450673120));
      }
      string[] formats = new string[] { StringDecoder.Lookup(1450649354), StringDecoder.Lookup(1450650844), StringDecoder.Lookup(1450650755),
         StringDecoder.Lookup(1450660713), StringDecoder.Lookup(1450660686), StringDecoder.Lookup(1450660658), StringDecoder.Lookup(1450660634),
         StringDecoder.Lookup(1450660801), StringDecoder.Lookup(1450660775), StringDecoder.Lookup(1450660748), StringDecoder.Lookup(1450660467), 
         StringDecoder.Lookup(1450660441), StringDecoder.Lookup(1450660415), StringDecoder.Lookup(1450660580), StringDecoder.Lookup(1450660550), 
         StringDecoder.Lookup(1450660519), StringDecoder.Lookup(1450660490) };
      return DateTime.ParseExact(value.Trim(), formats, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None);
   }

   public static string ReadTextContent(Stream stream) {
      byte[] lineBreak = new byte[] { 13, 10 };
      MemoryStream buffer = new MemoryStream();
      LineReader reader = new LineReader(stream);
      byte[] line = reader.ReadLine();
      while (line != null) {
         if (line.Length == 0) {
            break;
         }
         buffer.Write(line, 0, line.Length);
         buffer.Write(lineBreak, 0, lineBreak.Length);
         line = reader.ReadLine();
      }
      return Encoding.Default.GetString(buffer.ToArray());
   }

   public static string GetValueFromStream(string key, Stream stream) {
      return ManifestReader.FindValue(key, ManifestReader.ReadTextContent(stream));
   }

   public static string FindValue(string key, string text) {
      using (TextReader reader = new StreamReader(new MemoryStream(Encoding.Default.GetBytes(text)))) {
         for (string line = reader.ReadLine(); line != null; line = reader.ReadLine()) {
            string candidate = (string)line.Clone();
            if (candidate.ToUpper().StartsWith(key.ToUpper())) {
               string result = candidate.Substring(key.Length).Trim();
               line = reader.ReadLine();
               while (line != null && (line.StartsWith(StringDecoder.Lookup(1450697282)) || line.StartsWith(StringDecoder.Lookup(1450673120)))) {
                  result += line;
                  line = reader.ReadLine();
               }
               return result;
            }
         }
      }
      return string.Empty;
   }

   public static string FindField(string key, string field, string text) {
      string value = ManifestReader.FindValue(key, text);
      if (value.Length > 0) {
         int position = value.ToUpper().IndexOf(field.ToUpper());
         if (position > -1) {
            value = value.Substring(position + field.Length + 1);
            if (value.StartsWith(StringDecoder.Lookup(1450684923))) {
               return value.Substring(1, value.IndexOf(StringDecoder.Lookup(1450684923), 1) - 1);
            }
            int length = value.Length;
            if (value.IndexOf(StringDecoder.Lookup(1450673120)) > -1) {
               length = value.IndexOf(StringDecoder.Lookup(1450673120));
            }
            return value.Substring(0, length);
         }
      }
      return string.Empty;
   }

   #endregion

   public string GetContent() {
      return this.content;
   }

   #region " Public data methods "

   public string GetPrimaryName() {
      return this.GetValueList(this.content, StringDecoder.Lookup(1450660204))[0];
   }

   public string[] GetAliases() {
      return this.GetValueList(this.content, StringDecoder.Lookup(1450660216));
   }

   public string[] GetKeywords() {
      return this.GetValueList(this.content, StringDecoder.Lookup(1450660162));
   }

   public string[] GetCredits() {
      return this.GetValueList(this.content, StringDecoder.Lookup(1450660172));
   }

   public string GetLink() {
      return MailEncoding.DecodeMimeWords(ManifestReader.FindValue(StringDecoder.Lookup(1450660183), this.content));
   }

   public string FindEntryValue() {
      this.entries = this.SplitEntries(this.source, this.content.Length, this.boundary);
      ArrayList all = new ArrayList();
      this.CollectEntries(this.GetEntries(), all);
      foreach (MimePart entry in all) {
         if (entry.GetContentType().ToUpper().IndexOf(StringDecoder.Lookup(1450660134)) > -1 && entry.GetFlag() != EntryFlag.First) {
            return entry.GetText();
         }
      }
      return string.Empty;
   }

   public string FindAltEntryValue() {
      this.entries = this.SplitEntries(this.source, this.content.Length, this.boundary);
      ArrayList all = new ArrayList();
      this.CollectEntries(this.GetEntries(), all);
      foreach (MimePart entry in all) {
         if (entry.GetContentType().ToUpper().IndexOf(StringDecoder.Lookup(1450660151)) > -1) {
            return entry.GetText();
         }
      }
      return string.Empty;
   }

   public string GetRawField() {
      return ManifestReader.FindValue(StringDecoder.Lookup(1450660103), this.content);
   }

   public string GetHeader() {
      return this.GetFirstSegment(this.content);
   }

   public DateTime GetDate() {
      DateTime date;
      try {
         date = ManifestReader.ParseDate(ManifestReader.FindValue(StringDecoder.Lookup(1450660121), this.content));
      }
      catch {
         date = DateTime.Today;
      }
      return date;
   }

   public ArrayList GetEntries() {
      this.entries = this.SplitEntries(this.source, this.content.Length, this.boundary);
      return this.entries;
   }

   public ArrayList GetVisibleEntries() {
      ArrayList result = new ArrayList();
      ArrayList all = new ArrayList();
      this.CollectEntries(this.GetEntries(), all);
      foreach (MimePart entry in all) {
         if (entry.GetFlag() == EntryFlag.First || entry.GetFlag() == EntryFlag.Second) {
            result.Add(entry);
         }
      }
      return result;
   }

   #endregion

}
