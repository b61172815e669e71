/*
 * Holds one identified boolean flag of a given SVType together with a text description.
 */
using System;
using XGSLabGlobals.Enums;

namespace A
{
	public class OVN
	{
		private int _id;

		private SVType _type;

		private bool _value;

		private string _description;

		public int ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public SVType Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		public bool Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
			}
		}

		public OVN(int id, SVType type, bool value)
		{
            this.ID = id;
            this.Type = type;
            this.Value = value;
            // Without a description argument, the description becomes the enum member's name via
            // type.ToString().
            this.Description = type.ToString();
		}

		public OVN(int id, SVType type, string description, bool value)
		{
            this.ID = id;
            this.Type = type;
            this.Value = value;
            this.Description = description;
		}
	}
}
