/*
 * Holds the scale, translation, rotation and gravity center of a drawing transform, serializable
 * and shown as an expandable object in a property grid. Of these members, only Scale raises
 * PropertyChanged; replacing T, R or Center raises no event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using XglLibrary.Classes.Format;


namespace XglLibrary.Classes.General
{
	/// <summary>
	/// Transformation matrix (Scale, Translation, Rotation)
	/// </summary>
	[Serializable]
	[Description("Transformation Parameters")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XglTransformParams
	{
		/// <summary>
		/// Kept out of serialization so that subscribers are not carried along when the object is
		/// serialized or deep-copied.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Scaling factor for drawing function
		/// </summary>
		private float _scale = 1;
		[Category("Scaling")]
		[Description("Scale")]
		[Browsable(true)]
		[TypeConverter(typeof(FormattedFloatConverter))]
		[FormattedFloatFormatString("n2")]
		public float Scale
		{
			get
			{
				return _scale;
			}
			set
			{
				_scale = value;
				NotifyPropertyChanged("Scale");
			}
		}

		/// <summary>
		/// Translation factors (X0, Y0, Z0)
		/// </summary>
		private XglPoint3D _t = new XglPoint3D("Translation");
		[Category("Translation")]
		[Description("Translation")]
		[Browsable(true)]
		public XglPoint3D T
		{
			get
			{
				return _t;
			}
			// Swapping the whole point raises no PropertyChanged.
			set
			{
				_t = value;
			}
		}

		/// <summary>
		/// yaw, pitch, roll in degrees
		/// </summary>
		private XglPoint3D _r = new XglPoint3D();
		/// <summary>
		/// The drawing parameters report a top view when all three components of R are zero.
		/// </summary>
		[Category("Rotation")]
		[Description("Rotation in degrees")]
		[Browsable(true)]
		public XglPoint3D R
		{
			get
			{
				return _r;
			}
			set
			{
				_r = value;
			}
		}


		/// <summary>
		/// Gravity center
		/// </summary>
		[Category("Appearance")]
		[Description("Gravity Center")]
		[Browsable(false)]
		public XglPoint3D Center { get; set; } = new XglPoint3D();
	}
}
