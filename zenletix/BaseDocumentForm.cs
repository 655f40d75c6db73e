/*
 * The document window: a DocumentHostControl under a menu of the commands the host forwards to
 * its viewer (open, save, save as, print, quick print, print preview, copy, paste, find, find next,
 * zoom and pages). Each command is enabled by the viewer's Supports* flag and page state. The
 * viewer for a file is looked up by the file's extension among the viewer classes of this
 * program that carry [SupportedExtensions].
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ObmeNex.Views.Core;

internal sealed class BaseDocumentForm : Form
{
    private DocumentHostControl host;
    private MenuStrip menu;
    private OpenFileDialog openDialog;
    private ToolStripMenuItem fileMenu;
    private ToolStripMenuItem editMenu;
    private ToolStripMenuItem viewMenu;
    private ToolStripMenuItem pagesMenu;
    private ToolStripMenuItem openItem;
    private ToolStripMenuItem saveItem;
    private ToolStripMenuItem saveAsItem;
    private ToolStripMenuItem printItem;
    private ToolStripMenuItem quickPrintItem;
    private ToolStripMenuItem previewItem;
    private ToolStripMenuItem copyItem;
    private ToolStripMenuItem pasteItem;
    private ToolStripMenuItem findItem;
    private ToolStripMenuItem findNextItem;
    private ToolStripMenuItem zoomInItem;
    private ToolStripMenuItem zoomOutItem;
    private ToolStripMenuItem zoomResetItem;
    private ToolStripMenuItem firstPageItem;
    private ToolStripMenuItem previousPageItem;
    private ToolStripMenuItem nextPageItem;
    private ToolStripMenuItem lastPageItem;

    /// <summary>
    /// Creates the window without a document.
    /// </summary>
    public BaseDocumentForm()
    {
        InitializeComponent();

        host.AddTitleChanged(OnTitleChanged);
        host.AddClosed(OnViewerClosed);
        Resize += host.OnHostResized;
        Activated += host.OnHostActivated;
        Deactivate += host.OnHostDeactivated;
        FormClosed += delegate { host.HideViewer(); };
        UpdateCommands();
    }

    /// <summary>
    /// Creates the window that opens the document with the viewer type when it loads.
    /// </summary>
    public BaseDocumentForm(string path, Type viewerType) : this()
    {
        Load += delegate { OpenDocument(path, viewerType); };
    }

    private void InitializeComponent()
    {
        host = new DocumentHostControl();
        menu = new MenuStrip();
        openDialog = new OpenFileDialog();

        openItem = CreateItem("&Open...", Keys.Control | Keys.O, OnOpen);
        saveItem = CreateItem("&Save", Keys.Control | Keys.S, delegate { host.Save(); });
        saveAsItem = CreateItem("Save &As...", Keys.None, delegate { host.SaveAs(); });
        printItem = CreateItem("&Print...", Keys.Control | Keys.P, host.PrintViewer);
        quickPrintItem = CreateItem("&Quick Print", Keys.None, delegate { host.PrintNow(); });
        previewItem = CreateItem("Print Pre&view", Keys.None, host.PrintPreviewViewer);
        fileMenu = new ToolStripMenuItem("&File", null, openItem, saveItem, saveAsItem, new ToolStripSeparator(), printItem, quickPrintItem, previewItem);

        copyItem = CreateItem("&Copy", Keys.None, delegate { host.CopySelection(); });
        pasteItem = CreateItem("&Paste", Keys.None, delegate { host.Paste(); });
        findItem = CreateItem("&Find...", Keys.Control | Keys.F, delegate { host.Find(); });
        findNextItem = CreateItem("Find &Next", Keys.F3, delegate { host.FindNext(); });
        editMenu = new ToolStripMenuItem("&Edit", null, copyItem, pasteItem, new ToolStripSeparator(), findItem, findNextItem);

        zoomInItem = CreateItem("Zoom &In", Keys.Control | Keys.Add, delegate { host.ZoomIn(); });
        zoomOutItem = CreateItem("Zoom &Out", Keys.Control | Keys.Subtract, delegate { host.ZoomOut(); });
        zoomResetItem = CreateItem("&Actual Size", Keys.Control | Keys.D0, delegate { host.ZoomReset(); });
        viewMenu = new ToolStripMenuItem("&View", null, zoomInItem, zoomOutItem, zoomResetItem);

        firstPageItem = CreateItem("&First Page", Keys.None, delegate { host.FirstPage(); });
        previousPageItem = CreateItem("&Previous Page", Keys.None, delegate { host.PreviousPage(); });
        nextPageItem = CreateItem("&Next Page", Keys.None, delegate { host.NextPage(); });
        lastPageItem = CreateItem("&Last Page", Keys.None, delegate { host.LastPage(); });
        pagesMenu = new ToolStripMenuItem("&Pages", null, firstPageItem, previousPageItem, nextPageItem, lastPageItem);

        foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { fileMenu, editMenu, viewMenu, pagesMenu })
        {
            item.DropDownOpening += delegate { UpdateCommands(); };
            menu.Items.Add(item);
        }

        SuspendLayout();
        host.Dock = DockStyle.Fill;
        host.Name = "host";
        menu.Dock = DockStyle.Top;
        menu.Name = "menu";
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1023, 615);
        Controls.Add(host);
        Controls.Add(menu);
        MainMenuStrip = menu;
        Name = "BaseDocumentForm";
        Text = Application.ProductName;
        ResumeLayout(false);
        PerformLayout();
    }

    private ToolStripMenuItem CreateItem(string text, Keys shortcut, EventHandler command)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(text);
        item.ShortcutKeys = shortcut;
        item.Click += command;
        // A command can change what the viewer offers next (e.g. the page it shows).
        item.Click += delegate { UpdateCommands(); };
        return item;
    }

    /// <summary>
    /// Gets the host of the viewer.
    /// </summary>
    public DocumentHostControl GetHost()
    {
        return host;
    }

    /// <summary>
    /// Opens a document in the window with the viewer type (the host reports a missing one).
    /// </summary>
    public void OpenDocument(string path, Type viewerType)
    {
        host.OpenDocument(path, viewerType);
        UpdateCommands();
    }

    private void OnOpen(object sender, EventArgs e)
    {
        openDialog.Filter = GetOpenFilter();
        if (openDialog.ShowDialog(this) == DialogResult.OK)
            OpenDocument(openDialog.FileName, FindViewerType(openDialog.FileName));
    }

    private void OnTitleChanged(object sender, EventArgs e)
    {
        Text = host.GetTitle();
    }

    private void OnViewerClosed(object sender, EventArgs e)
    {
        UpdateCommands();
    }

    /// <summary>
    /// Enables each command that the current viewer offers.
    /// </summary>
    private void UpdateCommands()
    {
        Viewer viewer = host.GetViewer();
        bool open = viewer != null;

        saveItem.Enabled = open && viewer.SupportsSave;
        // Without the viewer's own Save As the host copies the file.
        saveAsItem.Enabled = open;
        printItem.Enabled = open && viewer.SupportsPrint;
        quickPrintItem.Enabled = open && viewer.SupportsQuickPrint;
        previewItem.Enabled = open && viewer.SupportsPrintPreview;
        copyItem.Enabled = open && viewer.SupportsCopy;
        pasteItem.Enabled = open && viewer.SupportsPaste;
        findItem.Enabled = open && viewer.SupportsFind;
        findNextItem.Enabled = open && viewer.SupportsFindNext;
        zoomInItem.Enabled = open && viewer.SupportsZoom;
        zoomOutItem.Enabled = open && viewer.SupportsZoom;
        zoomResetItem.Enabled = open && viewer.SupportsZoom;

        bool paging = open && viewer.SupportsPaging;
        firstPageItem.Enabled = paging && host.IsPreviousEnabled();
        previousPageItem.Enabled = paging && host.IsPreviousEnabled();
        nextPageItem.Enabled = paging && host.IsNextEnabled();
        lastPageItem.Enabled = paging && host.IsNextEnabled();
    }

    /// <summary>
    /// Returns the viewer type that shows the file's extension, or null when no viewer does.
    /// </summary>
    /// <remarks>
    /// A viewer claims the extensions written in its own [SupportedExtensions] (case is ignored).
    /// Where two viewers claim one extension, the public one serves it: the framework's packaged
    /// viewers (ObmeNex.Views' ImageView for pictures, PagesView for PAGES) are the fuller twins of the
    /// program's internal copies (ImageViewer, ImageArchiveViewer).
    /// </remarks>
    public static Type FindViewerType(string path)
    {
        string extension = Path.GetExtension(path).TrimStart('.');
        Type found = null;

        foreach (Type type in GetViewerTypes())
        {
            foreach (string supported in GetExtensions(type))
            {
                if (string.Equals(supported, extension, StringComparison.OrdinalIgnoreCase)
                    && (found == null || (type.IsPublic && !found.IsPublic)))
                    found = type;
            }
        }

        return found;
    }

    /// <summary>
    /// Returns the open dialog's filter: one entry for each group of viewers, then all files.
    /// </summary>
    public static string GetOpenFilter()
    {
        SortedDictionary<string, List<string>> groups = new SortedDictionary<string, List<string>>();

        foreach (Type type in GetViewerTypes())
        {
            ExtensionsGroupNameAttribute[] names = (ExtensionsGroupNameAttribute[])type.GetCustomAttributes(typeof(ExtensionsGroupNameAttribute), false);
            string group = names.Length > 0 ? names[0].GroupName : type.Name;
            List<string> patterns;
            if (!groups.TryGetValue(group, out patterns))
            {
                patterns = new List<string>();
                groups.Add(group, patterns);
            }
            foreach (string supported in GetExtensions(type))
            {
                string pattern = "*." + supported.ToLowerInvariant();
                if (!patterns.Contains(pattern))
                    patterns.Add(pattern);
            }
        }

        StringBuilder filter = new StringBuilder();
        foreach (KeyValuePair<string, List<string>> group in groups)
        {
            string patterns = string.Join(";", group.Value.ToArray());
            filter.AppendFormat("{0} ({1})|{1}|", group.Key, patterns);
        }
        filter.Append("All files (*.*)|*.*");
        return filter.ToString();
    }

    private static IEnumerable<Type> GetViewerTypes()
    {
        Type[] types;
        try
        {
            types = typeof(BaseDocumentForm).Assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            // Types whose base lies in an assembly this runtime lacks (WPF under Mono) come back null.
            types = ex.Types;
        }

        foreach (Type type in types)
        {
            if (type != null && !type.IsAbstract && type.IsDefined(typeof(SupportedExtensionsAttribute), false) && IsViewer(type))
                yield return type;
        }
    }

    // Walks the base types: Mono's IsAssignableFrom loads the type's fields, which fails for a
    // viewer holding WPF controls (XpsViewer).
    private static bool IsViewer(Type type)
    {
        for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
        {
            if (baseType == typeof(Viewer))
                return true;
        }
        return false;
    }

    private static string[] GetExtensions(Type type)
    {
        SupportedExtensionsAttribute[] attributes = (SupportedExtensionsAttribute[])type.GetCustomAttributes(typeof(SupportedExtensionsAttribute), false);
        return attributes[0].Extensions;
    }
}
