// Stands for DevExpress.Utils' AppearanceObject and AppearanceOptions: the look settings of a
// DevExpress control, of which the font and fore colour are used; each takes effect on the control
// once its Options.UseFont / Options.UseForeColor is set, as in DevExpress.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly Control owner;
        private readonly AppearanceOptions options;
        private Font font;
        private Color foreColor = Color.Empty;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            options = new AppearanceOptions(this);
        }

        public Font Font
        {
            get { return font ?? owner.Font; }
            set
            {
                font = value;
                Apply();
            }
        }

        public Color ForeColor
        {
            get { return foreColor.IsEmpty ? owner.ForeColor : foreColor; }
            set
            {
                foreColor = value;
                ApplyForeColor();
            }
        }

        public AppearanceOptions Options
        {
            get { return options; }
        }

        internal void Apply()
        {
            if (options.UseFont && font != null)
                owner.Font = font;
            else
                owner.ResetFont();
        }

        internal void ApplyForeColor()
        {
            if (options.UseForeColor && !foreColor.IsEmpty)
                owner.ForeColor = foreColor;
            else
                owner.ResetForeColor();
        }
    }

    /// <summary>Which of the appearance's settings are used.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useFont;
        private bool useForeColor;

        public AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseFont
        {
            get { return useFont; }
            set
            {
                useFont = value;
                appearance.Apply();
            }
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set
            {
                useForeColor = value;
                appearance.ApplyForeColor();
            }
        }
    }
}
