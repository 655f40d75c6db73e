using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

internal partial class DocumentOpener : ShortcutAwareCommand {
        internal static void OpenDocument(EditContext context) {
            Debug.Assert(context.GetSelection().HasRanges());

            if (context.GetSelection().IsEmpty()) {
            } else {
                context.BeginUpdate();
                    context.GetCaret().SetPosition(context.GetSelection().GetRanges()[0].GetStart());
                    context.GetSelection().Collapse();
                context.ScrollToCaret();
                context.EndUpdate();
            }
        }
}
