using DevExpress.XtraEditors.Repository;

namespace A
{
    public partial class VNN : RD
    {
    }

}
