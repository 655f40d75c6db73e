#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

/// <summary>
/// Overlay form for image view component.
/// </summary>
internal sealed class OverlayForm : Form
{
    #region Private Members

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Fullscreen background panel.
    /// </summary>
    private Panel panel_FullScreenBackground;

    /// <summary>
    /// Fullscreen label.
    /// </summary>
    private Label label_FullScreenExample;

    /// <summary>
    /// Custom content panel.
    /// </summary>
    private Panel _panel_FullScreen;

    /// <summary>
    /// Is overlay form loaded.
    /// </summary>
    private bool _isLoaded;

    /// <summary>
    /// Stored form instance.
    /// </summary>
    private static OverlayForm _instance = new OverlayForm();

    #endregion

    #region Overrides

    /// <summary>
    /// Dispose.
    /// </summary>
    /// <param name="disposing">Is disposing.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Construction

    /// <summary>
    /// Creates the overlay form.
    /// </summary>
    public OverlayForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Windows Form Designer generated code
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverlayForm));
        this.panel_FullScreenBackground = new System.Windows.Forms.Panel();
        this.label_FullScreenExample = new System.Windows.Forms.Label();
        this.panel_FullScreenBackground.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel_FullScreenBackground
        // 
        this.panel_FullScreenBackground.Controls.Add(this.label_FullScreenExample);
        this.panel_FullScreenBackground.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_FullScreenBackground.Location = new System.Drawing.Point(0, 0);
        this.panel_FullScreenBackground.Name = "panel_FullScreenBackground";
        this.panel_FullScreenBackground.Size = new System.Drawing.Size(177, 273);
        this.panel_FullScreenBackground.TabIndex = 0;
        // 
        // label_FullScreenExample
        // 
        this.label_FullScreenExample.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        this.label_FullScreenExample.Location = new System.Drawing.Point(0, 0);
        this.label_FullScreenExample.Name = "label_FullScreenExample";
        this.label_FullScreenExample.Size = new System.Drawing.Size(177, 273);
        this.label_FullScreenExample.TabIndex = 0;
        this.label_FullScreenExample.Text = "This is template for fullscreen\r\nimage view tooltip. You can override it in View.cs\r\n";
        this.label_FullScreenExample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // OverlayForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(177, 273);
        this.Controls.Add(this.panel_FullScreenBackground);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FullScreenForm";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Text = "Image view tooltip";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.OverlayForm_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OverlayForm_FormClosed);
        this.panel_FullScreenBackground.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    #region Instance

    /// <summary>
    /// Get OverlayForm instance.
    /// </summary>
    /// <returns>Returns OverlayForm instance.</returns>
    public static OverlayForm GetInstance()
    {
        return _instance;
    }

    #endregion

    #region Properties

    /// <summary>
    /// IsLoaded.
    /// </summary>
    /// <returns>Returns value indicates whether the overlay form is loaded.</returns>
    public bool IsLoaded()
    {
        return _isLoaded;
    }

    /// <summary>
    /// IsLoaded.
    /// </summary>
    /// <param name="value">Bool whether the overlay form is loaded.</param>
    private void SetIsLoaded(bool value)
    {
        _isLoaded = value;
    }

    /// <summary>
    /// Set custom content panel.
    /// </summary>
    /// <param name="contentPanel">Custom content panel.</param>
    public void SetCustomPanel(Panel contentPanel)
    {
        panel_FullScreenBackground.Controls.Clear();
        _panel_FullScreen = contentPanel;

        if (contentPanel != null)
        {
            panel_FullScreenBackground.Controls.Add(contentPanel);
        }
        else
        {
            panel_FullScreenBackground.Controls.Add(label_FullScreenExample);
        }
    }

    /// <summary>
    /// Get custom content panel.
    /// </summary>
    /// <returns>Returns custom content panel.</returns>
    public Panel GetCustomPanel()
    {
        return _panel_FullScreen;
    }

    #endregion

    #region Events

    /// <summary>
    /// Event handler for overlay form loading.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event arguments</param>
    private void OverlayForm_Load(object sender, EventArgs e)
    {
        SetIsLoaded(true);
    }

    /// <summary>
    /// Event handler for overlay form closed.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event arguments</param>
    private void OverlayForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SetIsLoaded(false);
        OverlayForm newInstance = new OverlayForm();
        newInstance.SetCustomPanel(_panel_FullScreen);
        _instance = newInstance;
    }

    #endregion
}
