/*
 * A typed CollectionBase list of DiamLengthClass entries, with lookups by diameter.
 */
namespace XGSLab.Classes.ItemsList
{
	using System.Collections;

	public class ListLength : CollectionBase
	{
		public ListLength()
		{

		}

		public DiamLengthClass this[int index]
		{
			get { return (DiamLengthClass)List[index]; }
			set { List[index] = value; }
		}

		public int Add(DiamLengthClass item)
		{
			return List.Add(item);
		}

		public void Insert(int index, DiamLengthClass item)
		{
			List.Insert(index, item);
		}

		public void Remove(DiamLengthClass item)
		{
			List.Remove(item);
		}

		/// <summary>
		/// Returns the position just after the last entry whose Diam is at most aDiam, or 0 if
		/// there is none. For diameters 10, 20, 30 and aDiam 20, it returns 2, which is the
		/// insertion point when the list is sorted ascending.
		/// </summary>
		public int IndexOfInterm(double aDiam)
		{
			int i = 0;
			for (int j = 0; j < List.Count; j++)
			{
				if (((DiamLengthClass)List[j]).Diam <= aDiam)
				{
					i = j + 1;
				}
			}
			return i;
		}

		/// <summary>
		/// Returns the first entry whose Diam exactly equals aDiam, or -1; it uses exact double
		/// comparison, so nearly equal values do not match.
		/// </summary>
		public int IndexOf(double aDiam)
		{
			int i = -1;
			for (int j = 0; j < List.Count; j++)
			{
				if (((DiamLengthClass)List[j]).Diam == aDiam)
				{
					i = j;
					break;
				}
			}
			return i;
		}

		public void CopyTo(DiamLengthClass[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
