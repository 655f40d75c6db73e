// Stands for DevExpress XtraBars' CommandBasedRibbonPageCategory (DevExpress.XtraBars.Commands.Ribbon):
// a ribbon page category whose caption comes from DefaultText; UpdateText sets the caption again,
// e.g. after the captions' language changed.
using System.ComponentModel;

namespace DevExpress.XtraBars.Commands.Ribbon
{
    public abstract class CommandBasedRibbonPageCategory : Component
    {
        /// <summary>The caption shown above the category's pages.</summary>
        public string Text { get; set; }

        public abstract string DefaultText { get; }

        protected void UpdateText()
        {
            Text = DefaultText;
        }
    }
}
