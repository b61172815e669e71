/*
 * A typed CollectionBase list of MaterialClass entries, with lookups by material number.
 */
namespace XGSLab.Classes.ItemsList
{
	using System.Collections;

	public class MainListMaterial : CollectionBase
	{
		public MainListMaterial()
		{

		}

		public MaterialClass this[int index]
		{
			get { return (MaterialClass)List[index]; }
			set { List[index] = value; }
		}

		public int Add(MaterialClass item)
		{
			return List.Add(item);
		}

		public void Insert(int index, MaterialClass item)
		{
			List.Insert(index, item);
		}

		public void Remove(MaterialClass item)
		{
			List.Remove(item);
		}

		/// <summary>
		/// Returns the position after the last entry whose MatNumber is at most aMaterial, or 0 if
		/// there is none. For numbers 1, 3, 5 and aMaterial 4, it returns 2, which is where a new
		/// material keeps an ascending list in order.
		/// </summary>
		public int IndexOfInterm(int aMaterial)
		{
			int i = 0;
			for (int j = 0; j < List.Count; j++)
			{
				if (((MaterialClass)List[j]).MatNumber <= aMaterial)
				{
					i = j + 1;
				}
			}
			return i;
		}

		/// <summary>
		/// The int MatNumber is compared as a double with aMaterial, so 3.0 matches 3 and 3.5
		/// matches nothing; the result is the first match or -1.
		/// </summary>
		public int IndexOf(double aMaterial)
		{
			int i = -1;
			for (int j = 0; j < List.Count; j++)
			{
				if (((MaterialClass)List[j]).MatNumber == aMaterial)
				{
					i = j;
					break;
				}
			}
			return i;
		}

		public void CopyTo(MaterialClass[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
