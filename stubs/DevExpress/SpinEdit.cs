// Stands for DevExpress XtraEditors' SpinEdit (DevExpress.XtraEditors.SpinEdit) and its Properties
// (RepositoryItemSpinEdit): a number box with spin buttons whose range lies in Properties
// (MinValue, MaxValue) and whose value is also its EditValue, here the Windows Forms
// NumericUpDown. Values set in code are brought into the range instead of throwing.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : NumericUpDown
    {
        private readonly SpinEditProperties properties;
        private int initLevel;

        public SpinEdit()
        {
            properties = new SpinEditProperties(this);
            ValueChanged += delegate(object sender, EventArgs e) { OnEditValueChanged(e); };
        }

        /// <summary>The range, spin buttons and mask.</summary>
        public SpinEditProperties Properties
        {
            get { return properties; }
        }

        /// <summary>The value, brought into Properties' range (after initialization).</summary>
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = initLevel > 0 ? value : Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        /// <summary>The value as the editor's edit value (a decimal).</summary>
        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
                handler(this, e);
        }

        internal void BeginPropertiesInit()
        {
            initLevel++;
            BeginInit();
        }

        internal void EndPropertiesInit()
        {
            EndInit();
            initLevel--;
        }
    }

    /// <summary>Stands for RepositoryItemSpinEdit: the spin edit's settings.</summary>
    public class SpinEditProperties : ISupportInitialize
    {
        private readonly SpinEdit owner;
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private readonly MaskProperties mask;
        private bool isFloatValue = true;

        public SpinEditProperties(SpinEdit owner)
        {
            this.owner = owner;
            mask = new MaskProperties(owner);
        }

        /// <summary>The editor's buttons (the spin buttons, which NumericUpDown always shows).</summary>
        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        /// <summary>When EditValueChanged is raised; Default raises it at each change.</summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        /// <summary>Whether the value may have decimals; false rounds it to whole numbers.</summary>
        public bool IsFloatValue
        {
            get { return isFloatValue; }
            set
            {
                isFloatValue = value;
                if (!value)
                    owner.DecimalPlaces = 0;
            }
        }

        /// <summary>The input mask (a numeric format such as "f0" sets the decimals shown).</summary>
        public MaskProperties Mask
        {
            get { return mask; }
        }

        public decimal MinValue
        {
            get { return owner.Minimum; }
            set { owner.Minimum = value; }
        }

        public decimal MaxValue
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }

        public void BeginInit()
        {
            owner.BeginPropertiesInit();
        }

        public void EndInit()
        {
            owner.EndPropertiesInit();
        }
    }

    /// <summary>Stands for MaskProperties: the edit mask of a text-based editor.</summary>
    public class MaskProperties
    {
        private readonly NumericUpDown owner;
        private string editMask = "";

        public MaskProperties(NumericUpDown owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The mask. A numeric format string ("f2", "n0") sets how many decimals are shown (and
        /// "n" the thousands separator); other masks leave the box as it is.
        /// </summary>
        public string EditMask
        {
            get { return editMask; }
            set
            {
                editMask = value;
                int digits;
                if (value.Length >= 2 && "fFnN".IndexOf(value[0]) >= 0 && int.TryParse(value.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out digits))
                {
                    owner.DecimalPlaces = digits;
                    owner.ThousandsSeparator = char.ToLowerInvariant(value[0]) == 'n';
                }
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Stands for EditorButton: a button of a button edit (here the spin buttons).</summary>
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>Which predefined button it is (a combo box's drop-down arrow).</summary>
        public ButtonPredefines Kind { get; private set; }
    }

    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        Ellipsis
    }

    /// <summary>Stands for EditorButtonCollection: an editor's buttons.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }
    }

    /// <summary>When an editor raises EditValueChanged: Default raises it at each change.</summary>
    public enum EditValueChangedFiringMode
    {
        Default
    }

    /// <summary>How a CheckEdit's box looks: a check box, or a radio button.</summary>
    public enum CheckStyles
    {
        Standard,
        Radio
    }

    /// <summary>
    /// Stands for ChangingEventArgs: the arguments of an editor's EditValueChanging event (the
    /// old and the new value; Cancel keeps the old one).
    /// </summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }

        public object NewValue { get; set; }
    }
}
