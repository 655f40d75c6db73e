// Stands for the Shockwave Flash ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash, the
// FlashViewer). No Flash player exists here, so the control is a label: Play shows the movie's file
// name and size in place of the movie. OcxState (the ActiveX's saved state) is kept and not read.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Label, ISupportInitialize
    {
        public AxShockwaveFlash()
        {
            TextAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The path of the movie (SWF file) to play.
        /// </summary>
        public string Movie { get; set; }

        /// <summary>
        /// Whether the movie starts again at its end.
        /// </summary>
        public bool Loop { get; set; }

        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Shows the movie: here its file name and size.
        /// </summary>
        public void Play()
        {
            FileInfo file = new FileInfo(Movie);
            Text = file.Name + "\n" + file.Length + " bytes";
        }

        void ISupportInitialize.BeginInit()
        {
            SuspendLayout();
        }

        void ISupportInitialize.EndInit()
        {
            ResumeLayout();
        }
    }
}
