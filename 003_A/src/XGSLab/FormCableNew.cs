/*
 * Partial DevExpress form whose component setup only fixes its size at 682 by 356.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace XGSLab
{
    public partial class FormCableNew : DevExpress.XtraEditors.XtraForm
    {

        void InitializeComponent() { base.Size = new System.Drawing.Size(682, 356); }
    }
}
