/*
 * The search bar that a viewer docks at its bottom: a text box and a "Find next" button. Enter in
 * the box or the button raises SearchRequested, and the viewer then looks for SearchText; Escape or
 * the close button collapses the bar. A collapsed bar has no height; Find expands it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObmeNex.Views.Core
{
    public class DocumentSearchbar : UserControl
    {
        public delegate void SearchRequestedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised when the user asks for the next match of SearchText.
        /// </summary>
        public event SearchRequestedEventHandler SearchRequested;

        private const int ExpandedHeight = 28;

        private readonly Label findLabel;
        private readonly TextBox searchBox;
        private readonly Button findNextButton;
        private readonly Button closeButton;
        private bool collapsed;
        private bool noPalette;

        public DocumentSearchbar()
        {
            findLabel = new Label();
            searchBox = new TextBox();
            findNextButton = new Button();
            closeButton = new Button();
            SuspendLayout();

            closeButton.Text = "x";
            closeButton.Dock = DockStyle.Right;
            closeButton.Width = 24;
            closeButton.Click += delegate { Collapsed = true; };

            findNextButton.Text = "Find next";
            findNextButton.Dock = DockStyle.Right;
            findNextButton.Width = 80;
            findNextButton.Click += delegate { OnSearchRequested(); };

            searchBox.Dock = DockStyle.Fill;
            searchBox.KeyDown += OnSearchBoxKeyDown;

            findLabel.Text = "Find:";
            findLabel.Dock = DockStyle.Left;
            findLabel.Width = 40;
            findLabel.TextAlign = ContentAlignment.MiddleLeft;

            Controls.Add(searchBox);
            Controls.Add(findLabel);
            Controls.Add(findNextButton);
            Controls.Add(closeButton);
            Padding = new Padding(2);
            Height = ExpandedHeight;
            ApplyPalette();
            ResumeLayout(false);
        }

        /// <summary>
        /// Whether the bar is folded away (no height).
        /// </summary>
        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                collapsed = value;
                Height = value ? 0 : ExpandedHeight;
                if (!value)
                    searchBox.Focus();
            }
        }

        /// <summary>
        /// The text to look for.
        /// </summary>
        public string SearchText
        {
            get { return searchBox.Text; }
            set { searchBox.Text = value; }
        }

        /// <summary>
        /// When true the bar keeps its container's colours; otherwise it shows in the tool-tip palette.
        /// </summary>
        public bool NoPalette
        {
            get { return noPalette; }
            set
            {
                noPalette = value;
                ApplyPalette();
            }
        }

        private void ApplyPalette()
        {
            if (noPalette)
            {
                ResetBackColor();
                ResetForeColor();
            }
            else
            {
                BackColor = SystemColors.Info;
                ForeColor = SystemColors.InfoText;
            }
        }

        private void OnSearchBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                OnSearchRequested();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                Collapsed = true;
            }
        }

        protected virtual void OnSearchRequested()
        {
            if (SearchRequested != null)
                SearchRequested(this, EventArgs.Empty);
        }
    }
}
