/*
 * Holds the settings for one grid column: a field name, a caption, a property name, an indexed
 * property name, a value type and two flags. It has no behaviour beyond storing what its
 * constructors and setters are given.
 */
using System;

namespace A
{
	public class GridColumnInfo
	{
		private string fieldName;

		private string caption;

		private string propertyName;

		private string indexedPropertyName;

		/// <summary>
		/// Defaults to double, so a column keeps that type unless the five-argument constructor or
		/// the setter replaces it.
		/// </summary>
		private Type type = typeof(double);

		private bool absValue;

		private bool meterToFoot;

		public string FieldName
		{
			get
			{
				return this.fieldName;
			}
			set
			{
				this.fieldName = value;
			}
		}

		public string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
			}
		}

		public string PropertyName
		{
			get
			{
				return this.propertyName;
			}
			set
			{
				this.propertyName = value;
			}
		}

		public string IndexedPropertyName
		{
			get
			{
				return this.indexedPropertyName;
			}
			set
			{
				this.indexedPropertyName = value;
			}
		}

		public Type Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public bool AbsValue
		{
			get
			{
				return this.absValue;
			}
			set
			{
				this.absValue = value;
			}
		}

		public bool MeterToFoot
		{
			get
			{
				return this.meterToFoot;
			}
			set
			{
				this.meterToFoot = value;
			}
		}

		/// <summary>
		/// Type is not set here and stays double, and both flags stay false.
		/// </summary>
		public GridColumnInfo(string fieldName, string propertyName, string indexedPropertyName, string caption)
		{
			this.FieldName = fieldName;
			this.PropertyName = propertyName;
			this.Caption = caption;
			this.IndexedPropertyName = indexedPropertyName;
		}

		/// <summary>
		/// Same as the four-argument constructor but also sets Type; passing null stores null over
		/// the double default.
		/// </summary>
		public GridColumnInfo(string fieldName, string propertyName, string indexedPropertyName, string caption, Type type)
		{
			this.FieldName = fieldName;
			this.PropertyName = propertyName;
			this.IndexedPropertyName = indexedPropertyName;
			this.Caption = caption;
			this.Type = type;
		}
	}
}
