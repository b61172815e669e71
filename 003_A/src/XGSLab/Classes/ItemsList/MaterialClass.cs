/*
 * Pairs a material number with its ListLength; the list passed to the constructor replaces the
 * empty one created by the field initializer.
 */
namespace XGSLab.Classes.ItemsList
{
	using System.Collections;

	public class MaterialClass : CollectionBase
	{
		public MaterialClass(int aMatNumber, ListLength aListMat)
		{
			MatNumber = aMatNumber;
			ListMat = aListMat;
		}

		public ListLength ListMat = new ListLength();
		public int MatNumber;
	}
}
