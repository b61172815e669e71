/*
 * Pairs a diameter with a length; ListLength stores these entries and looks them up by Diam.
 */
namespace XGSLab.Classes.ItemsList
{
	public class DiamLengthClass
	{
		public double Diam;
		public double Length;

		public DiamLengthClass(double aDiam, double aLength)
		{
			this.Diam = aDiam;
			this.Length = aLength;
		}
	}
}
