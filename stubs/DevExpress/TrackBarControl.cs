// Stands for DevExpress XtraEditors' TrackBarControl (DevExpress.XtraEditors.TrackBarControl) and its
// Properties (RepositoryItemTrackBar): a track bar whose range lies in Properties and whose value
// is also its EditValue, here the Windows Forms TrackBar.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : TrackBar, ISupportInitialize
    {
        private readonly TrackBarProperties properties;
        private int initLevel;
        private object pendingEditValue;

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

        /// <summary>
        /// The value as the editor's edit value. Set during initialization (between BeginInit and
        /// EndInit, while the range may not be set yet) it is applied at EndInit.
        /// </summary>
        public object EditValue
        {
            get { return pendingEditValue ?? Value; }
            set
            {
                if (initLevel > 0)
                    pendingEditValue = value;
                else
                    Value = Convert.ToInt32(value);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initLevel++;
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
            if (--initLevel > 0 || pendingEditValue == null)
                return;
            int value = Convert.ToInt32(pendingEditValue);
            pendingEditValue = null;
            Value = Math.Max(Minimum, Math.Min(Maximum, value));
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
        private readonly TrackBarControl owner;

        public TrackBarProperties(TrackBarControl owner)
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
