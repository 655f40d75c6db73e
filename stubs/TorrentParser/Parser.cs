// Stands for the TorrentParser library (TorrentViewer): a reader of .torrent files (bencoded
// metainfo) that lists the files the torrent holds. Parser reads the whole metainfo from a
// BinaryReader; its Files (a VB indexed property, called as get_Files) are the rows of the grid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TorrentParser
{
    /// <summary>
    /// One file of a torrent: its path inside the torrent and its size in bytes.
    /// </summary>
    public class TorrentFile
    {
        public TorrentFile(string path, long length)
        {
            Path = path;
            Length = length;
        }

        public string Path { get; private set; }

        public long Length { get; private set; }
    }

    /// <summary>
    /// Reads a torrent's metainfo: a bencoded dictionary whose "info" dictionary names either one
    /// file ("name", "length") or a folder ("name") with a "files" list of ("path" list, "length").
    /// </summary>
    public class Parser
    {
        private readonly BinaryReader reader;
        private readonly List<TorrentFile> files = new List<TorrentFile>();

        public Parser(BinaryReader reader)
        {
            this.reader = reader;
            Dictionary<string, object> root = (Dictionary<string, object>)ReadValue();
            Dictionary<string, object> info = (Dictionary<string, object>)root["info"];
            string name = Text(info["name"]);

            object list;
            if (info.TryGetValue("files", out list))
            {
                foreach (Dictionary<string, object> file in (List<object>)list)
                {
                    List<string> parts = new List<string> { name };
                    foreach (object part in (List<object>)file["path"])
                        parts.Add(Text(part));
                    files.Add(new TorrentFile(string.Join("/", parts.ToArray()), (long)file["length"]));
                }
            }
            else
            {
                files.Add(new TorrentFile(name, (long)info["length"]));
            }
        }

        public int FileCount
        {
            get { return files.Count; }
        }

        public TorrentFile get_Files(int index)
        {
            return files[index];
        }

        private static string Text(object value)
        {
            return Encoding.UTF8.GetString((byte[])value);
        }

        // A bencoded value: i<number>e, <length>:<bytes>, l<values>e or d<key><value>…e.
        private object ReadValue()
        {
            return ReadValue(reader.ReadByte());
        }

        private object ReadValue(byte first)
        {
            switch ((char)first)
            {
                case 'i':
                    return long.Parse(ReadUntil('e'));
                case 'l':
                    List<object> list = new List<object>();
                    for (byte next = reader.ReadByte(); next != 'e'; next = reader.ReadByte())
                        list.Add(ReadValue(next));
                    return list;
                case 'd':
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    for (byte next = reader.ReadByte(); next != 'e'; next = reader.ReadByte())
                    {
                        string key = Text(ReadValue(next));
                        dictionary[key] = ReadValue();
                    }
                    return dictionary;
                default:
                    if (first < '0' || first > '9')
                        throw new InvalidDataException("Not a bencoded value: '" + (char)first + "'.");
                    int length = int.Parse((char)first + ReadUntil(':'));
                    return reader.ReadBytes(length);
            }
        }

        private string ReadUntil(char end)
        {
            StringBuilder text = new StringBuilder();
            for (char c = (char)reader.ReadByte(); c != end; c = (char)reader.ReadByte())
                text.Append(c);
            return text.ToString();
        }
    }
}
