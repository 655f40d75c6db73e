using System;

/// <summary>
/// Holds the display adjustments of the editor's background picture and shows the panel that sets
/// them (TrackbarForm). Every change raises SettingsChanged, to which the background
/// (TransformableImage) re-renders itself; a change made in the panel then raises DisplayChanged,
/// to which the editor redraws its view. The hue offset is the tilt of the picture and the
/// intensity, which the panel derives from it, its scale.
/// </summary>
internal sealed class DisplayMonitor
{
    private static readonly DisplayMonitor instance = new DisplayMonitor();

    private event EventHandler DisplayChanged;
    private event EventHandler SettingsChanged;

    private TrackbarForm panel;
    private float saturation;
    private float balance;
    private float hueAngle;
    private float hueOffset;
    private float intensity = 1f;
    private bool inverted;

    public static DisplayMonitor GetInstance()
    {
        return instance;
    }

    public void AddDisplayChangedHandler(EventHandler handler)
    {
        DisplayChanged += handler;
    }

    public void AddSettingsChangedHandler(EventHandler handler)
    {
        SettingsChanged += handler;
    }

    public void RemoveSettingsChangedHandler(EventHandler handler)
    {
        SettingsChanged -= handler;
    }

    /// <summary>Shows the adjustment panel, creating it when it is not open.</summary>
    public void ShowPanel()
    {
        if (panel == null)
        {
            panel = new TrackbarForm(OnPanelClosed);
            panel.AddStateChanged(OnPanelStateChanged);
        }
        panel.Show();
        panel.BringToFront();
    }

    /// <summary>Hides the adjustment panel (before a screen capture).</summary>
    public void HideWindows()
    {
        if (panel != null)
            panel.Hide();
    }

    public float GetTilt()
    {
        return hueOffset;
    }

    public float GetScale()
    {
        return intensity;
    }

    public float GetHueOffset()
    {
        return hueOffset;
    }

    public void SetHueOffset(float value)
    {
        hueOffset = value;
        OnSettingsChanged();
    }

    public void SetIntensity(float value)
    {
        intensity = value;
        OnSettingsChanged();
    }

    public void SetSaturation(float value)
    {
        saturation = value;
        OnSettingsChanged();
    }

    public void SetBalance(float value)
    {
        balance = value;
        OnSettingsChanged();
    }

    public void SetHueAngle(float value)
    {
        hueAngle = value;
        OnSettingsChanged();
    }

    public void SetInverted(bool value)
    {
        inverted = value;
        OnSettingsChanged();
    }

    private void OnSettingsChanged()
    {
        EventHandler handler = SettingsChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    private void OnPanelStateChanged(object sender, EventArgs e)
    {
        EventHandler handler = DisplayChanged;
        if (handler != null)
            handler(this, e);
    }

    private void OnPanelClosed()
    {
        panel = null;
    }
}
