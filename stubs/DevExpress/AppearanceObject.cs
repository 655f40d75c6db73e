// Stands for DevExpress.Utils' AppearanceObject and AppearanceOptions: the look settings of a
// DevExpress control, of which the font is used; a font takes effect on the control once
// Options.UseFont is set, as in DevExpress.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly Control owner;
        private readonly AppearanceOptions options;
        private Font font;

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
    }

    /// <summary>Which of the appearance's settings are used.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useFont;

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
    }
}
