using System.Drawing;
using devDept.Eyeshot.Entities;
using static devDept.Eyeshot.Entities.Text;
using devDept.Geometry;

namespace TalsaFen.ModelGl
{
	/// <summary>
	/// Entity Properties - Stores the parameters for editing an entities properties
	/// </summary>
	public class EntityProperties
	{
		private string lineTypeName;
		private colorMethodType lineTypeMethod;
		private alignmentType textAlignment;
		private Color entityColor;
		private colorMethodType colorMethod;
		private bool filled;
		/// <summary>
		/// Layer and text style both start as DrawingLayer.Default; LineTypeName starts null,
		/// meaning none is set.
		/// </summary>
		private string layerName = DrawingLayer.Default;
		private string textStyleName;
		private double textHeight;
		private double dimTextHeight;
		private double textLineSpace;
		private float lineWeight;
		private int dotStyle;

		/// <summary>
		/// Enity Properties Constructor
		/// </summary>
		public EntityProperties()
		{
			Default();
		}

		/// <summary>
		/// Enity Properties Constructor
		/// </summary>
		public EntityProperties(Entity e)
		{
			// GetFromEntity calls Default first, so properties the entity lacks keep their default
			// values.
			GetFromEntity(e);
		}

		/// <summary>
		/// Gets or Sets the current line type name string  [Read/Write]
		/// </summary>
		public string LineTypeName
		{
			get { return lineTypeName; }
			set { lineTypeName = value; }
		}

		/// <summary>
		/// Gets or Sets the current line type color method  [Read/Write]
		/// </summary>
		public colorMethodType LineTypeMethod
		{
			get { return lineTypeMethod; }
			set { lineTypeMethod = value; }
		}

		/// <summary>
		/// Gets or Sets the current text alignment  [Read/Write]
		/// </summary>
		public alignmentType TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; }
		}

		/// <summary>
		/// Gets or Sets the current color  [Read/Write]
		/// </summary>
		public Color ColorEntity
		{
			get { return entityColor; }
			set { entityColor = value; }
		}

		/// <summary>
		/// Gets or Sets the current color method  [Read/Write]
		/// </summary>
		public colorMethodType ColorMethod
		{
			get { return colorMethod; }
			set { colorMethod = value; }
		}

		/// <summary>
		/// Gets or Sets the filled property for surface hatches  [Read/Write]
		/// </summary>
		public bool Filled
		{
			get { return filled; }
			set { filled = value; }
		}

		/// <summary>
		/// Gets or Sets the current layer name  [Read/Write]
		/// </summary>
		public string LayerName
		{
			get { return layerName; }
			set { layerName = value; }
		}

		/// <summary>
		/// Gets or Sets the current text style name  [Read/Write]
		/// </summary>
		public string TextStyleName
		{
			get { return textStyleName; }
			set { textStyleName = value; }
		}

		/// <summary>
		/// Gets or Sets the current text height  [Read/Write]
		/// </summary>
		public double TextHeight
		{
			get { return textHeight; }
			set { textHeight = value; }
		}

		/// <summary>
		/// Gets or Sets the current text line space  [Read/Write]
		/// </summary>
		public double TextLineSpace
		{
			get { return textLineSpace; }
			set { textLineSpace = value; }
		}

		/// <summary>
		/// Gets or Sets the current line weight  [Read/Write]
		/// </summary>
		public float Width
		{
			get { return lineWeight; }
			set { lineWeight = value; }
		}

		/// <summary>
		/// Gets or Sets the current dot style for points  [Read/Write]
		/// </summary>
		public int DotStyle
		{
			get { return dotStyle; }
			set { dotStyle = value; }
		}

		/// <summary>
		/// Gets or Sets the current Dim Ext height  [Read/Write]
		/// </summary>
		public double DimTextHeight
		{
			get { return dimTextHeight; }
			set { dimTextHeight = value; }
		}

		/// <summary>
		/// Sets Entity properties to default settings
		/// </summary>
		public void Default()
		{
			Width = 1;
			ColorEntity = Color.White;
			ColorMethod = colorMethodType.byLayer;			
			TextAlignment = alignmentType.TopLeft;		
			Filled = true;
			LineTypeName = null;
			LineTypeMethod = colorMethodType.byLayer;
			LayerName = DrawingLayer.Default;
			TextStyleName = DrawingLayer.Default;
			TextHeight = 10;
			TextLineSpace = 15;
			DotStyle = 0;
			DimTextHeight = 10;
		}

		/// <summary>
		/// Assign operator
		/// </summary>
		/// <param name="p">Entity Property to copy from</param>
		public void Assign(EntityProperties p)
		{
			Width = p.Width;
			// Rebuilding from ARGB keeps only the colour value, so a named colour becomes a plain
			// ARGB colour.
			ColorEntity = Color.FromArgb(p.ColorEntity.ToArgb());
			ColorMethod = p.ColorMethod;			
			Filled = p.Filled;
			LineTypeName = p.LineTypeName;
			LineTypeMethod = p.LineTypeMethod;

			LayerName = p.LayerName;
			TextStyleName = p.TextStyleName;
			TextHeight = p.TextHeight;
			TextAlignment = p.TextAlignment;
			TextLineSpace = p.TextLineSpace;
			DotStyle = p.DotStyle;

			DimTextHeight = p.DimTextHeight;
		}

		/// <summary>
		/// Clone EntityProperty
		/// </summary>
		public EntityProperties Clone()
		{
			EntityProperties ep = new EntityProperties();

			ep.Assign(this);

			return ep;
		}

		/// <summary>
		/// Gets properties from an existing entity
		/// </summary>
		/// <param name="e">Entity to gather properties from</param>
		public virtual void GetFromEntity(Entity e)
		{
			Default();

			// Read common properties
			ColorEntity = e.Color;
			ColorMethod = e.ColorMethod;

			Width = e.LineWeight;
			LineTypeName = e.LineTypeName;
			LineTypeMethod = e.LineTypeMethod;

			LayerName = e.LayerName;

			
			// Read Text properties
			if (e is Text || e is MultilineText)
			{
				TextHeight = ((Text)e).Height;
				TextAlignment = ((Text)e).Alignment;
				TextStyleName = ((Text)e).StyleName;

				if (e is MultilineText)
					TextLineSpace = ((MultilineText)e).LineSpaceDistance;
			}

			// Read Dimension properties
			if (e.GetType().BaseType == typeof(Dimension))
				DimTextHeight = ((Text)(Dimension)e).Height;			
		}

		/// <summary>
		/// Assigns properties to an existing entity
		/// </summary>
		/// <param name="e">Entity to assign properties to</param>
		public virtual void AssignToEntity(Entity e)
		{
			// Assign common properties
			if (e.Color != ColorEntity)
				e.Color = ColorEntity;

			if (e.ColorMethod != ColorMethod)
				e.ColorMethod = ColorMethod;
			
			if (e.LineWeight != Width)
				e.LineWeight = Width;

			if (e.LineTypeName != LineTypeName)
			{
				// A null or empty line type never overwrites the entity's line type, so a default
				// (null) property set keeps existing line types.
				if (string.IsNullOrEmpty(LineTypeName) == false)
					e.LineTypeName = LineTypeName;
			}

			if (e.LineTypeMethod != LineTypeMethod)
				e.LineTypeMethod = LineTypeMethod;

			if (e.LayerName != LayerName)
				e.LayerName = LayerName;


			// Assign Text properties
			if (e is Text || e is MultilineText)
			{
				if (((Text)e).Height != TextHeight)
					((Text)e).Height = TextHeight;

				if (((Text)e).Alignment != TextAlignment)
					((Text)e).Alignment = TextAlignment;

				// Style names compare case-insensitively, so a change in case alone is not written
				// back.
				if (string.Compare(((Text)e).StyleName, TextStyleName, true) != 0)
					((Text)e).StyleName = TextStyleName;

				if (e is MultilineText)
				{
					if (((MultilineText)e).LineSpaceDistance != TextLineSpace)
						((MultilineText)e).LineSpaceDistance = TextLineSpace;
				}
			}

			// Assign Dimension properties
			if (e.GetType().BaseType == typeof(Dimension))
			{
                if(((Text)(Dimension)e).Height != DimTextHeight)
					((Text)(Dimension)e).Height = DimTextHeight;
			}
		}
	}
}
