/*
 * Passes the application object to the YIN base constructor and then calls Initialize once the
 * base is built.
 */
using A;
namespace XGSLab.Classes.ItemsList
{
	using A;

	using XGSLabGlobals.Enums;

	public class ClampsSummary : YIN
	{
		public ClampsSummary(IApplication aoApp) : base(aoApp)
		{
			this.Initialize();
		}

		private void Initialize()
		{

		}
	}
}
