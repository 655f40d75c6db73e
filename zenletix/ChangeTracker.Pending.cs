using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

sealed partial class ChangeTracker : IDisposable {
internal void SetPendingValue(TextPosition position) {
        TextDocument.ValidatePosition(document, position);
        pendingValue = position;
}
}
