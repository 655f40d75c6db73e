// Stands for DevExpress XtraEditors' TrackBarControl (DevExpress.XtraEditors.TrackBarControl) and its
// Properties (RepositoryItemTrackBar): a track bar whose range lies in Properties and whose value
// is also its EditValue, here the Windows Forms TrackBar.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : TrackBar
    {
        private readonly TrackBarProperties properties;

        public TrackBarControl()
        {
            properties = new TrackBarProperties(this);
            ValueChanged += delegate(object sender, EventArgs e) { OnEditValueChanged(e); };
        }

        /// <summary>The range settings (Minimum, Maximum).</summary>
        public TrackBarProperties Properties
        {
            get { return properties; }
        }

        /// <summary>The value as the editor's edit value.</summary>
        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
                handler(this, e);
        }
    }

    /// <summary>Stands for RepositoryItemTrackBar: the track bar's range.</summary>
    public class TrackBarProperties : ISupportInitialize
    {
        private readonly TrackBar owner;

        public TrackBarProperties(TrackBar owner)
        {
            this.owner = owner;
        }

        public int Minimum
        {
            get { return owner.Minimum; }
            set { owner.Minimum = value; }
        }

        public int Maximum
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }

        public void BeginInit()
        {
            ((ISupportInitialize)owner).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)owner).EndInit();
        }
    }
}
