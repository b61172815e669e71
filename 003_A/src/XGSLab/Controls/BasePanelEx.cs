using System.Windows.Forms;
using A;

namespace XGSLab.Controls
{
    /// <summary>
    /// Base of the graph document windows (LT): an engineering window (CD) whose content can be
    /// redrawn on request.
    /// </summary>
    public class BasePanelEx : CD
    {
        public BasePanelEx()
        {
        }

        public BasePanelEx(IApplication app) : base(app)
        {
        }

        /// <summary>Redraws the window; with clear set, its shown content is dropped first.</summary>
        public virtual void QN(bool clear)
        {
            if (clear)
            {
                foreach (Control control in this.Controls)
                {
                    if (control is PictureBox box)
                        box.Image = null;
                }
            }
            this.Refresh();
        }
    }
}
