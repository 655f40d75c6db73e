using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObmeNex.Views.Core;
using DevExpress.XtraEditors;

    /// <summary>
    /// Hosts a viewer for a document.
    /// </summary>
    internal sealed class DocumentHostControl : UserControl
	{
        private System.ComponentModel.IContainer components;
        private Panel viewers;
        public SaveFileDialog saveDialog;
        private bool loading;
        private Type viewerType;
        private string _titleText;
        private EventHandler _titleNeedsChanged;
        private EventHandler _viewerClosed;
        private string pathToDocument;
        private Type defaultViewerType;

        private static readonly string noViewerFound = "No viewer is available for this document.";

        /// <summary>
        /// Creates a new DocumentHostControl object.
        /// </summary>
        public DocumentHostControl()
        {
            InitializeComponent();
        }

		/// <summary>
		/// overridden
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.saveDialog = new System.Windows.Forms.SaveFileDialog();
            this.viewers = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // viewers
            // 
            this.viewers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewers.Location = new System.Drawing.Point(0, 0);
            this.viewers.Name = "viewers";
            this.viewers.Size = new System.Drawing.Size(1023, 591);
            this.viewers.TabIndex = 0;
            // 
            // BaseDocumentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.viewers);
            this.Name = "BaseDocumentForm";
            this.Size = new System.Drawing.Size(1023, 591);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Gets the main viewer for the control.
        /// </summary>
        /// <returns />
        public Viewer GetViewer()
        {
            if (viewers.Controls.Count > 0)
                return (Viewer)viewers.Controls[0];

            return null;
        }

        private void updatePageNavigationControls()
        {
        }

        /// <summary>
        /// Gets a value indicating whether there is another page forward from the current page.
        /// </summary>
        /// <returns />
        public bool IsNextEnabled()
        { return GetViewer().NextEnabled; }

        /// <summary>
        /// Gets a value indicating whether there is another page backwards from the current page.
        /// </summary>
        /// <returns />
        public bool IsPreviousEnabled()
        { return GetViewer().PreviousEnabled; }

        #region Form Actions

        /// <summary>
        /// Prints the document to the printer
        /// </summary>
        /// <remarks>
        /// The routine is exposed so it can be called from another form, if needed.
        /// </remarks>
        public void PrintViewer(object sender, EventArgs e)
        {
            GetViewer().Print();
        }

        /// <summary>
        /// Handles resizing of the host.
        /// </summary>
        public void OnHostResized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the print preview of the document.
        /// </summary>
        public void PrintPreviewViewer(object sender, EventArgs e)
        {
            GetViewer().PrintPreview();
        }

        /// <summary>
        /// Handles activation of the host.
        /// </summary>
        /// <param name="sender" />
        /// <param name="e" />
        public void OnHostActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles deactivation of the host.
        /// </summary>
        public void OnHostDeactivated(object sender, EventArgs e)
        {
        }

        #endregion

        private void loadViewer(string path, Type viewerType)
        {
            disposeCurrentViewer();   // Dispose of any existing viewer
            
            Viewer newViewer = (Viewer)Activator.CreateInstance( viewerType );

            newViewer.Dock = DockStyle.Fill;
            viewers.Controls.Add(newViewer);

            newViewer.Open(path);           // This will fill in the path to the document
            viewers.Visible = true;

            pathToDocument = path;
            this.viewerType = viewerType;
            defaultViewerType = viewerType;

            _titleText = String.Format("{0} - {1}", Application.ProductName, Path.GetFileName(pathToDocument));
            RaiseTitleChanged();
        }

        public string GetTitle()
        {
            return _titleText;
        }

        public void SetTitle(string newTitle)
        {
            _titleText = newTitle;
        }

        /// <summary>
        /// Opens a document for viewing.
        /// </summary>
        /// <param name="path">path to the document.</param>
        /// <param name="viewerType" />
        public void OpenDocument(string path, Type viewerType)
        {
            try 
            {
                if (viewerType != null)
                    loadViewer(path, viewerType);
                else
                    XtraMessageBox.Show(this, noViewerFound, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ApplicationException ex) 
            {
                XtraMessageBox.Show(this, ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                disposeCurrentViewer();
                XtraMessageBox.Show(this, ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Adds an event handler that is called when the title changes.
        /// </summary>
        /// <param name="handler" />
        public void AddTitleChanged(EventHandler handler)
        {
            _titleNeedsChanged += handler;
        }

        /// <summary>
        /// Removes an event handler.
        /// </summary>
        /// <param name="handler" />
        public void RemoveTitleChanged(EventHandler handler)
        {
            _titleNeedsChanged -= handler;
        }


        /// <summary>
        /// Adds an event handler that is called when the viewer is closed.
        /// </summary>
        /// <param name="handler" />
        public void AddClosed(EventHandler handler)
        {
            _viewerClosed += handler;
        }

        /// <summary>
        /// Removes an event handler.
        /// </summary>
        /// <param name="handler" />
        public void RemoveClosed(EventHandler handler)
        {
            _viewerClosed -= handler;
        }

        /// <summary>
        /// Unloads the document.
        /// </summary>
        private void disposeCurrentViewer()
        {
            try
            {
                if (GetViewer() != null)
                    GetViewer().Close();

                if (viewers.Controls.Count > 0)
                {
                    Viewer disposeMe = (Viewer)viewers.Controls[0];

                    viewers.Controls.Remove(disposeMe);
                    disposeMe.Dispose();
                }

                if (_viewerClosed != null)
                    _viewerClosed(this, new EventArgs());

                if (this.loading == false)
                    _titleText = Application.ProductName;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Gets the path of the document being viewed.
        /// </summary>
        /// <returns />
        public string GetFilePath()
        {
            return GetViewer().FilePath;
        }

        /// <summary>
        /// Reopens the current document with its viewer.
        /// </summary>
        private void switchAction()
        {
            loading = true;
            OpenDocument(pathToDocument, viewerType);
            loading = false;
        }

        /// <summary>
        /// Notifies listeners that the title has changed.
        /// </summary>
        public void RaiseTitleChanged()
        {
            if (_titleNeedsChanged != null)
                _titleNeedsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Finds text in the current document.
        /// </summary>
        public void Find() 
        { 
            GetViewer().Find();
        }

        /// <summary>
        /// Finds the next match.
        /// </summary>
        public void FindNext()
        {
            GetViewer().FindNext();
        }

        /// <summary>
        /// Handles pasting from the clipboard.
        /// </summary>
        public void Paste() 
        {
            GetViewer().Paste();
        }
 
        /// <summary>
        /// Saves the current document.
        /// </summary>
        public void Save() 
        { 
            if (GetViewer().SupportsSave)
            {
                GetViewer().Save();
            }
        }

        /// <summary>
        /// Saves the current document under a new name.
        /// </summary>
        /// <returns />
        public void SaveAs()
        {
            if (GetViewer().SupportsSaveAs)
            {
                GetViewer().SaveAs();
            }
            else
            {
                saveDialog.FileName = Path.GetFileName(pathToDocument);
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        File.Copy(pathToDocument, saveDialog.FileName, true);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }

                }
            }
        }
 
        /// <summary>
        /// Refreshes the state of the navigation controls.
        /// </summary>
        public void RefreshState() 
        { 
            updatePageNavigationControls();
        }

        /// <summary>
        /// 
        /// </summary>
        public void ZoomIn() 
        { 
            GetViewer().ZoomIn();
        }
         
        /// <summary>
        /// 
        /// </summary>
        public void ZoomOut() 
        { 
            GetViewer().ZoomOut();
        }
        /// <summary>
        /// 
        /// </summary>
        public void ZoomReset() 
        { 
            GetViewer().ZoomReset();
        }

        /// <summary>
        /// 
        /// </summary>
        public void FirstPage() 
        { 
            GetViewer().FirstPage();
        }
        /// <summary>
        /// 
        /// </summary>
		public void PreviousPage()
        {
            GetViewer().PreviousPage();
        }
        /// <summary>
        /// 
        /// </summary>
        public void NextPage() 
        {
            GetViewer().NextPage();
        }
        /// <summary>
        /// 
        /// </summary>
        public void LastPage() 
        { 
            GetViewer().LastPage();
        }
        /// <summary>
        /// 
        /// </summary>
        public void PrintDocument() 
        { 
            GetViewer().Print();
        }
        /// <summary>
        /// 
        /// </summary>
        public void PrintNow() 
        { 
            GetViewer().PrintNow();
        }
        /// <summary>
        /// 
        /// </summary>
        public void PrintPreview() 
        { 
            GetViewer().PrintPreview();
        }

        /// <summary>
        /// 
        /// </summary>
		public void CopySelection() 
        {
            GetViewer().Copy();
        }
        /// <returns />
        public void HideViewer() 
        {
            disposeCurrentViewer();

            viewers.Visible = false;
        }

        /// <summary>
        /// Reloads the current document.
        /// </summary>
        public void Reload()
        {
            switchAction();
        }
    }
