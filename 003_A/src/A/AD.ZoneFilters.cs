using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public partial class AD : CD
    {
		private bool IsLimitInDesZone(Limits limit)
        {
            // The unboxing cast throws when EditValue is null or not a boxed int, so a filter must
            // only run once this list has a selected zone.
            return limit.IDZone == (int)this.des.EditValue;
        }
		private bool IsLimitInDcbZone(Limits limit)
		{
			return limit.IDZone == (int)this.dcb.EditValue;
		}
		private bool IsLimitInDdsZone(Limits limit)
		{
			return limit.IDZone == (int)this.dds.EditValue;
		}
		/// <summary>
		/// Matches by display name, not id, so two zones sharing a name both pass.
		/// </summary>
		private bool IsSoilZoneSelectedInDds(SoilZoneItems item)
		{
			return item.name == this.dds.Text;
		}
		private bool IsSoilZoneSelectedInDcb(SoilZoneItems item)
		{
			return item.name == this.dcb.Text;
		}
		private bool IsSoilZoneSelectedInDes(SoilZoneItems item)
		{
			return item.name == this.des.Text;
		}
		/// <summary>
		/// Opens the form on the project context (MainWindow.Windows calls new AD(moApp)), as the other CD forms do; GN builds the controls.
		/// </summary>
		public AD(IApplication parent) : base(parent) { GN(); }
	}
}
