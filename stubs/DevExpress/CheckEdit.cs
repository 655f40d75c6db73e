// Stands for DevExpress XtraEditors' CheckEdit (DevExpress.XtraEditors.CheckEdit) and its
// Properties (RepositoryItemCheckEdit), here the Windows Forms CheckBox. The caption lies in
// Properties, the checked state is also the EditValue, and check edits of one parent that share
// a RadioGroupIndex (0 or more) act as one radio group: checking one clears the others, and a
// click checks but never clears. The radio look (CheckStyle Radio) is not drawn: the boxes keep
// the check-box look.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        private readonly CheckEditProperties properties;

        public CheckEdit()
        {
            properties = new CheckEditProperties(this);
        }

        /// <summary>The caption, check style and radio group.</summary>
        public CheckEditProperties Properties
        {
            get { return properties; }
        }

        /// <summary>The checked state as the editor's edit value (a bool).</summary>
        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }

        protected override void OnClick(EventArgs e)
        {
            // In a radio group AutoCheck is off: a click checks the box, never clears it.
            if (properties.RadioGroupIndex >= 0)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && properties.RadioGroupIndex >= 0 && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    CheckEdit other = sibling as CheckEdit;
                    if (other != null && other != this && other.Properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>Stands for RepositoryItemCheckEdit: the check edit's settings.</summary>
    public class CheckEditProperties : ISupportInitialize
    {
        private readonly CheckEdit owner;
        private int radioGroupIndex = -1;

        public CheckEditProperties(CheckEdit owner)
        {
            this.owner = owner;
        }

        /// <summary>The text beside the box.</summary>
        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        /// <summary>The box's style; Radio is kept but drawn as a check box.</summary>
        public CheckStyles CheckStyle { get; set; }

        /// <summary>The radio group the box belongs to; -1 (the default) for none.</summary>
        public int RadioGroupIndex
        {
            get { return radioGroupIndex; }
            set
            {
                radioGroupIndex = value;
                owner.AutoCheck = value < 0;
            }
        }

        public void BeginInit()
        {
            owner.SuspendLayout();
        }

        public void EndInit()
        {
            owner.ResumeLayout(true);
        }
    }
}
