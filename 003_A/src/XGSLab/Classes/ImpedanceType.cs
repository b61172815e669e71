/*
 * Holds one identified boolean option named by a type string, with a description that defaults to
 * that string.
 */
using System;

namespace XGSLab.Classes
{
	public class ImpedanceType
	{
		private int _iD;

		private string _type;

		private bool _value;

		private string _description;

		public int ID
		{
			get
			{
				return this._iD;
			}
			set
			{
				this._iD = value;
			}
		}

		public string Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		public bool Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}

		public ImpedanceType(int id, string type, bool value)
		{
			this.ID = id;
			this.Type = type;
			this.Value = value;
			// ToString on a string returns the same string, so the description equals type; a null
			// type throws NullReferenceException here.
			this.Description = type.ToString();
		}

		public ImpedanceType(int id, string type, string description, bool value)
		{
			this.ID = id;
			this.Type = type;
			this.Value = value;
			this.Description = description;
		}
	}
}
