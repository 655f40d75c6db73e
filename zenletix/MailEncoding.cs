internal sealed class MailEncoding {
        public static System.IO.MemoryStream DotStuffBytes(byte[] binaryData, bool addStartingDot) {
            System.IO.MemoryStream retVal = default(System.IO.MemoryStream);
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(binaryData)) {
                retVal = DotStuff(ms,addStartingDot);
            }
            return retVal;
        }
        
        public static System.IO.MemoryStream DotStuff(System.IO.Stream fin, bool addStartingDot) {
            return DotStuffStream(fin,addStartingDot,true);
        }
        
        public static System.IO.MemoryStream DotStuffStream(System.IO.Stream fin, bool addStartingDot, bool setPosition) {
            System.IO.MemoryStream fout = new System.IO.MemoryStream();
            const int ASCII_DOT = 46;
            byte[] lineEnd = new byte[]{13,10};
            if (setPosition) {
                fin.Position = 0;
            }
            LineReader lineReader = new LineReader(fin);
            byte[] line = lineReader.ReadLine();
            while (line != null) {
                if (line.Length > 0) {
                    if (line[0] == ASCII_DOT) {
                        // Add dot
                        if (addStartingDot) {
                            fout.WriteByte(ASCII_DOT);
                            fout.Write(line,0,line.Length);
                        }
                        else {
                            fout.Write(line,1,line.Length - 1);
                        }
                    }
                    else {
                        fout.Write(line,0,line.Length);
                    }
                }
                fout.Write(lineEnd,0,lineEnd.Length);
                line = lineReader.ReadLine();
            }
            fout.Position = 0;
            return fout;
        }
        
        public static bool ContainsLineBreak(System.IO.Stream source) {
            LineReader reader = new LineReader(source);
            byte[] line = reader.ReadLine();
            while (line != null) {
                foreach (byte ch in line) {
                    if ((ch == 10 || ch == 13)) {
                        return true;
                    }
                }
                line = reader.ReadLine();
            }
            return false;
        }
        
        /// <summary>
        /// Gets IP address host name.
        /// </summary>
        /// <param name="ip">IP address.</param>
        /// <returns></returns>
        public static string ResolveHostName(System.Net.IPAddress ip) {
            string hostName = "";
            try {
                hostName = System.Net.Dns.GetHostByAddress(ip).HostName;
            }
            catch (System.Exception x) {
                hostName = "UnknownHost";
            }
            return hostName;
        }
        
        /// <summary>
        /// Gets mail header field value.
        /// </summary>
        /// <param name="value">Header header value string.</param>
        /// <param name="headerFileldName">Header field name.</param>
        /// <returns></returns>
        public static string RemovePrefix(string value, string headerFileldName) {
            string result = value.Trim();
            // If value is less that fieldName, return all value.
            if ((result.Length < headerFileldName.Length)) {
                result = result.Trim();
                return result;
            }
            else {
                result = result.Substring(headerFileldName.Length);
            }
            result = result.Trim();
            return result;
        }
        
        /// <summary>
        /// Gets if specified string is 64-bit or smaller integer number.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsInteger(string value) {
            try {
                System.Convert.ToInt64(value);
                return true;
            }
            catch (System.Exception x) {
                return false;
            }
        }
        
        /// <summary>
        /// Encodes data with Base64 encoding.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ToBase64Lines(byte[] data) {
            System.IO.MemoryStream inputStream = new System.IO.MemoryStream(System.Text.Encoding.Default.GetBytes(System.Convert.ToBase64String(data)));
            System.IO.MemoryStream outputStream = new System.IO.MemoryStream();
            while (true) {
                // Base64 encoded lines may have maximum of 76 characters. - just to make sure.
                byte[] line = new byte[76];
                int readBytes = inputStream.Read(line,0,line.Length);
                // We have reached end of stream, so return data.
                if (readBytes == 0) {
                    break;
                }
                // Output encoded bytes + CRLF
                outputStream.Write(line,0,readBytes);
                outputStream.Write(new byte[]{13,10},0,2);
            }
            return outputStream.ToArray();
        }
        
        /// <summary>
        /// Decodes Base64 string to it bytes.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] FromBase64Bytes(byte[] data) {
            string dataString = System.Text.Encoding.Default.GetString(data);
            if (dataString.Trim().Length > 0) {
                return System.Convert.FromBase64String(dataString);
            }
            else {
                // Return empty data.
                return new byte[0];
            }
        }
        
        /// <summary>
        /// Encodes data with "quoted-printable" encoding.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] EncodeQuotedPrintable(byte[] data) {
            int currentLineLength = 0;
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            foreach (byte b in data) {
                if ((currentLineLength > 75)) {
                    stream.Write(new byte[]{61,13,10},0,3);
                    currentLineLength = 0;
                }
                // If we must encode, encode it with = + CharHex(string)
                if ((b <= 33 || b >= 126 || b == 61)) {
                    stream.Write(new byte[]{61},0,1);
                    stream.Write(HexEncodeByte(b),0,2);
                    currentLineLength = currentLineLength + 3;
                }
                // We don't need to encode
                else
                {
                    stream.WriteByte(b);
                    currentLineLength++;
                }
            }
            return stream.ToArray();
        }
        
        /// <summary>
        /// Decodes data from quoted-printable encoding.
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string DecodeQuotedPrintableText(System.Text.Encoding encoding, byte[] data, bool bit8Mime) {
            return encoding.GetString(DecodeQuotedPrintable(data,bit8Mime));
        }
        
        /// <summary>
        /// Decodes data from quoted-printable encoding.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bit8Mime"></param>
        /// <returns></returns>
        public static byte[] DecodeQuotedPrintable(byte[] data, bool bit8Mime) {
            System.IO.MemoryStream inStream = new System.IO.MemoryStream(data);
            System.IO.MemoryStream outStream = new System.IO.MemoryStream();
            int b = inStream.ReadByte();
            while (b > -1) {
                /*
                				Encoded chars may be presented with: "=CharHexValue". For example:
                				"=E5".
                	*/
                if (b == 61) {
                    byte[] chars = new byte[2];
                    inStream.Read(chars,0,2);
                    // "=\r\n"(=CRLF) means data line continues with next line.
                    // So we can skip it.
                    if ((chars[0] != 13 || chars[1] != 10)) {
                        try {
                            /* NOTE: Now we are depending on that server sends correct line ending.
                            	 RFC 2045 BNF request that mime data line ending must CRLF, but seems
                            	 that some servers won't do that.
                               */
                            byte[] decodedBytes = HexDecode(chars);
                            outStream.Write(decodedBytes,0,decodedBytes.Length);
                        }
                        catch (System.Exception x) {
                        }
                    }
                }
                else {
                    if (bit8Mime) {
                        outStream.WriteByte(((byte)(b)));
                    }
                    else if ((b != 13 && b != 10)) {
                        outStream.WriteByte(((byte)(b)));
                    }
                }
                b = inStream.ReadByte();
            }
            return outStream.ToArray();
        }
        
        /// <summary>
        /// Decodes "encoded-word" from RFC 2047 and converts it to unicode string.
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DecodeQuotedPrintableWord(System.Text.Encoding encoding, string value) {
            return DecodeQuotedPrintableText(encoding,System.Text.Encoding.ASCII.GetBytes(value.Replace("_"," ")),true);
        }
        
        public static string DecodeMimeWords(string text) {
            System.Text.StringBuilder retVal = new System.Text.StringBuilder();
            int lastPos = 0;
            while (lastPos < text.Length) {
                /*	RFC 2047 4.2 The encoding and character set names are case-independent.
                			Some of the more common names are listed in Section 11 of [RFC-2046].
                		
                			Pease note,that 4.2 says that it CAN be case-independent.
                		
                			So We must be ready that charset may be in like this =?utf-8?...?=
                
                
                			syntax:
                			=?charset?Q?Quoted-V-----?=
                			=?charset?B?Base64Text?=
                	*/
                int startVPos = text.IndexOf("=?",lastPos);
                int endPos = -1;
                if (startVPos > -1) {
                    endPos = text.IndexOf("?=",startVPos + 2);
                }
                // We have sucessfully found mime code start and end tag
                if (startVPos > -1 && endPos > -1) {
                    if (startVPos - lastPos > 0) {
                        retVal.Append(text.Substring(lastPos,startVPos - lastPos));
                    }
                    do {
                        string charEnc = text.Substring(startVPos + 2,endPos - startVPos - 2);
                        string[] charEncParts = charEnc.Split('?');
                        // We must have 3 parts
                        if (charEncParts.Length == 3) {
                            try {
                                System.Text.Encoding currentEncoding = System.Text.Encoding.GetEncoding(charEncParts[0]);
                                // "Q" Encoding
                                if (charEncParts[1].ToLower() == "q") {
                                    retVal.Append(DecodeQuotedPrintableWord(currentEncoding,charEncParts[2]));
                                }
                                    // "B" encoding
                                else {
                                    retVal.Append(currentEncoding.GetString(FromBase64Bytes(System.Text.Encoding.Default.GetBytes(charEncParts[2]))));
                                }
                            }
                            catch {
                                retVal.Append(text.Substring(startVPos,endPos - startVPos + 2));
                            }
                            lastPos = endPos + 2;
                            break;
                        }
                        else if (charEncParts.Length < 3) {
                            endPos = text.IndexOf("?=",endPos + 2);
                            if (endPos == -1) {
                                // No more encoded words.
                                retVal.Append("=?");
                                lastPos = startVPos + 2;
                                break;
                            }
                        }
                        else {
                            // No more encoded words.
                            retVal.Append("=?");
                            lastPos = startVPos + 2;
                            break;
                        }
                    }
                    while (true);
                }
                    // We have some text or '=?' without closing '?=', add it to return value
                else if (text.Length > lastPos) {
                    retVal.Append(text.Substring(lastPos));
                    lastPos = text.Length;
                }
            }
            return retVal.ToString();
        }
        
        /// <summary>
        /// Encodes text as "Subject" encoded-word.
        /// </summary>
        /// <param name="text">Unicode text.</param>
        /// <param name="charset">Charset to use.</param>
        /// <returns></returns>
        public static string EncodeMimeWord(string text, string charset) {
            if (!IsAscii(text)) {
                string eText = "=?" + charset + "?B?";
                // Convert to base64
                eText = eText + System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(charset).GetBytes(text));
                eText = eText + "?=";
                return eText;
            }
            return text;
        }
        
        /// <summary>
        /// Determines if string contains only ascii chars.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsAscii(string text) {
            foreach (char c in text) {
                if (c > 127) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Gets specified byte Hex presentation.
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte[] HexEncodeByte(byte b) {
            return HexEncode(new byte[]{b});
        }
        
        /// <summary>
        /// Converts specified stream to Hex string.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] HexEncode(byte[] buffer) {
            char[] hexLetters = new char[]{'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};
            // Because each byte takes 2 hex chars, initial stream lenght will be 
            // * 2 and that what we pass to stream constructor, so we don't need
            // to auto grow myStream.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer.Length * 2);
            foreach (byte b in buffer) {
                ms.Write(new byte[]{((byte)(hexLetters[(b & 240) >> 4])),((byte)(hexLetters[b & 15]))},0,2);
            }
            return ms.ToArray();
        }
        
        /// <summary>
        /// Converts Html Hex string stream to what it original
        /// bytes.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static byte[] HexDecode(byte[] buffer) {
            if ((buffer.Length < 2 || buffer.Length / 2d != System.Math.Floor(buffer.Length / 2d))) {
                throw new System.Exception("'buffer.lenght' must be multiple of 2.");
            }
            System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer.Length / 2);
            for (int i = 0; i < buffer.Length; i = i + 2) {
                byte[] hexBuf = new byte[2];
                for (int h = 0; h < 2; h++) {
                    if (buffer[i + h] == 48) {
                        hexBuf[h] = 0;
                    }
                    else if (buffer[i + h] == 49) {
                        hexBuf[h] = 1;
                    }
                    else if (buffer[i + h] == 50) {
                        hexBuf[h] = 2;
                    }
                    else if (buffer[i + h] == 51) {
                        hexBuf[h] = 3;
                    }
                    else if (buffer[i + h] == 52) {
                        hexBuf[h] = 4;
                    }
                    else if (buffer[i + h] == 53) {
                        hexBuf[h] = 5;
                    }
                    else if (buffer[i + h] == 54) {
                        hexBuf[h] = 6;
                    }
                    else if (buffer[i + h] == 55) {
                        hexBuf[h] = 7;
                    }
                    else if (buffer[i + h] == 56) {
                        hexBuf[h] = 8;
                    }
                    else if (buffer[i + h] == 57) {
                        hexBuf[h] = 9;
                    }
                    else if (buffer[i + h] == 65 || buffer[i + h] == 97) {
                        hexBuf[h] = 10;
                    }
                    else if (buffer[i + h] == 66 || buffer[i + h] == 98) {
                        hexBuf[h] = 11;
                    }
                    else if (buffer[i + h] == 67 || buffer[i + h] == 99) {
                        hexBuf[h] = 12;
                    }
                    else if (buffer[i + h] == 68 || buffer[i + h] == 100) {
                        hexBuf[h] = 13;
                    }
                    else if (buffer[i + h] == 69 || buffer[i + h] == 101) {
                        hexBuf[h] = 14;
                    }
                    else if (buffer[i + h] == 70 || buffer[i + h] == 102) {
                        hexBuf[h] = 15;
                    }
                }
                ms.WriteByte(((byte)((hexBuf[0] << 4 | hexBuf[1]))));
            }
            return ms.ToArray();
        }
}
