using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

sealed partial class WordSelector {
public static string ExtractWord(IDocument document, int offset) {
                        if (offset >= 0 && offset < document.GetLength() && IsWordChar(document.GetChar(offset))) {
                            int first = offset;
                            int last = offset;

                            while (first > 0 && IsWordChar(document.GetChar(first - 1))) --first;
                            while (last < document.GetLength() - 1 && IsWordChar(document.GetChar(last + 1))) ++last;

                            Debug.Assert(last >= first);

                            return document.GetText(first, last - first + 1);
                        }

                        return string.Empty;
        }
}
