/*
 * Parses and writes mail-style header text, tracks chunked transfers, walks folders, and reads
 * entries from an archive stream one at a time. The header helpers chain together:
 * ExtractHeaderFromStream reads the header block through ReadAllLines and passes the text to
 * FindHeaderField, which ExtractParameterValue also uses to pull one parameter out of a field.
 * DirectoryWalker reports folders, files and errors through its public handlers, and any handler
 * can stop the walk through its event arguments. OpenEntry must be called on ArchiveEntryStream
 * before Read. The entry's bytes then flow through a read delegate that moves from setup, to body
 * reads, and back to not-available once the entry closes. PathSanitizer turns file paths into
 * relative slash-separated entry names.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Reads a position from the context before the base action runs, then reports the span from that
/// position to the position after the action. Reading the start after the base call would make both
/// ends of the span come from the same moment.
/// </summary>
internal sealed class SessionSaveHandler : ActionBase {
    public override void Execute(EditContext context) {
        TextPosition start = context.GetCaret().GetPosition();
        base.Execute(context);
        context.SetAutoClearSelection(false);
        context.GetSelection().ExtendTo(start, context.GetCaret().GetPosition());
    }
}
