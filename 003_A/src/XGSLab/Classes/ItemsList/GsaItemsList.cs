using A;
namespace XGSLab.Classes.ItemsList
{
	using A;

	public class GsaItemsList : YIN
	{
		/// <summary>
		/// Only forwards aoApp to the base class.
		/// </summary>
		public GsaItemsList(IG aoApp) : base(aoApp)
		{

		}

		public void CreateItemsList(double[,] dati)
		{
			

		}
	}
}
