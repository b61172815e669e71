/*
 * A YIN-based list class that passes the application object to its base constructor.
 */
using A;
namespace XGSLab.Classes.ItemsList
{
	using A;

	public class GsaItemsList : YIN
	{
		public GsaItemsList(IApplication aoApp) : base(aoApp)
		{

		}

		public void CreateItemsList(double[,] dati)
		{
			

		}
	}
}
