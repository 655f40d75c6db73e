// Stands for DevExpress XtraEditors' repository items (DevExpress.XtraEditors.Repository): the
// settings of an editor that bar edit items show, with the values a combo box of that editor lists
// (RepositoryItemFontEdit: the installed font families), ComponentEditorContainer (the bar
// manager's store of them), the colour popup's interface and lists (DevExpress.XtraEditors.Popup)
// and UserLookAndFeel (DevExpress.LookAndFeel), of which the stand-in keeps only the style name.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public bool AutoHeight { get; set; }

        public string Name { get; set; }

        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        /// <summary>The values a combo box of this editor lists.</summary>
        public virtual IEnumerable<object> GetValues()
        {
            return new object[0];
        }

        /// <summary>The value of a text typed into or picked in the editor.</summary>
        public virtual object ParseValue(string text)
        {
            return text;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Stands for RepositoryItemFontEdit: a combo box of the installed font families.</summary>
    public class RepositoryItemFontEdit : RepositoryItem
    {
        public override IEnumerable<object> GetValues()
        {
            foreach (FontFamily family in FontFamily.Families)
                yield return family.Name;
        }
    }

    /// <summary>Stands for RepositoryItemColorEdit: a colour editor's settings.</summary>
    public class RepositoryItemColorEdit : RepositoryItem
    {
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }
}

namespace DevExpress.XtraEditors.Container
{
    using DevExpress.XtraEditors.Repository;

    /// <summary>Stands for ComponentEditorContainer: a component that keeps the repository items of its editors.</summary>
    public class ComponentEditorContainer : Component
    {
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

        public RepositoryItemCollection RepositoryItems
        {
            get { return repositoryItems; }
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    using DevExpress.XtraEditors.Repository;

    /// <summary>Stands for IPopupColorEdit: the owner of a colour popup, told when a colour is picked.</summary>
    public interface IPopupColorEdit
    {
        void ClosePopup();
        Color Color { get; }
        object EditValue { get; }
        bool IsPopupOpen { get; }
        DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; }
        RepositoryItemColorEdit Properties { get; }
        void OnColorChanged();
        ColorEditTabControlBase CreateTabControl();
        ColorListBox CreateColorListBox();
    }

    /// <summary>Stands for ColorEditTabControlBase: the tabs of a colour popup.</summary>
    public class ColorEditTabControlBase : TabControl
    {
    }

    /// <summary>Stands for ColorListBox: a list of named colours.</summary>
    public class ColorListBox : ListBox
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Stands for UserLookAndFeel: the skin controls are drawn in (here the system's).</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }
}
