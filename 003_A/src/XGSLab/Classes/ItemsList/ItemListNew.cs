namespace XGSLab.Classes.ItemsList
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Serializable row of the summary grid. Each property setter raises PropertyChanged with that
	/// property's own name, which is what a bound grid column listens for.
	/// </summary>
	[Serializable]
	public class ItemListNew
	{
		public ItemListNew()
		{

		}

		/// <summary>
		/// Writes the fields directly, so no PropertyChanged is raised while the row is built.
		/// asCondIdx is stored as the Conductor index.
		/// </summary>
		public ItemListNew(string asElectrode, string asLibrary, string asType, string asDescription,
			string asTag, string asCondMaterial, string asCovering, double adLength, double adDiam,
			double adSec, double adTc, int asCondIdx)
		{
			mElectrode = asElectrode;
			mLibrary = asLibrary;
			mType = asType;
			mDescription = asDescription;
			mCondMaterial = asCondMaterial;
			mCovering = asCovering;
			mTag = asTag;
			mLength = adLength;
			mDiameter = adDiam;
			mSection = adSec;
			mCovThickness = adTc;
			mConductor = asCondIdx;
		}

		#region Private Fields

		private int mConductor;

		private string mElectrode;

		private string mLibrary;

		private string mType;

		private string mDescription;

		private string mCondMaterial;

		private string mCovering;

		private string mTag;

		private double mLength;

		private double mDiameter;

		private double mCovThickness;

		private double mSection;

		#endregion Private Fields

		#region Public Properties

		/// <summary>
		/// Get or set the Electrode name.
		/// </summary>
		public string Electrode
		{
			get { return this.mElectrode; }
			set
			{
				this.mElectrode = value;
				this.OnPropertyChanged("Electrode"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the Conductor index.
		/// </summary>
		public int Conductor
		{
			get { return this.mConductor; }
			set
			{
				this.mConductor = value;
				this.OnPropertyChanged("Conductor"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the Library name.
		/// </summary>
		public string Library
		{
			get { return this.mLibrary; }
			set
			{
				this.mLibrary = value;
				this.OnPropertyChanged("Library"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the Electrone Type.
		/// </summary>
		public string Type
		{
			get { return this.mType; }
			set
			{
				this.mType = value;
				this.OnPropertyChanged("Type"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the Description of the electrode.
		/// </summary>
		public string Description
		{
			get { return this.mDescription; }
			set
			{
				this.mDescription = value;
				this.OnPropertyChanged("Description"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the conductor material.
		/// </summary>
		public string CondMaterial
		{
			get { return this.mCondMaterial; }
			set
			{
				this.mCondMaterial = value;
				this.OnPropertyChanged("CondMaterial"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the covering material.
		/// </summary>
		public string Covering
		{
			get { return this.mCovering; }
			set
			{
				this.mCovering = value;
				this.OnPropertyChanged("Covering"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the Tag of the electrode.
		/// </summary>
		public string Tag
		{
			get { return this.mTag; }
			set
			{
				this.mTag = value;
				this.OnPropertyChanged("Tag"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set Length of the electrode.
		/// </summary>
		public double Length
		{
			get { return this.mLength; }
			set
			{
				this.mLength = value;
				this.OnPropertyChanged("Length"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the Diameter of the electrode.
		/// </summary>
		public double Diameter
		{
			get { return this.mDiameter; }
			set
			{
				this.mDiameter = value;
				this.OnPropertyChanged("Diameter"); //The property name being displayed in dataGridView columns
			}
		}

		/// <summary>
		/// Get or set the section of the electrode.
		/// </summary>
		public double Section
		{
			get { return this.mSection; }
			set
			{
				this.mSection = value;
				this.OnPropertyChanged("Section"); //The property name being displayed in dataGridView columns
			}
		}
		/// <summary>
		/// Get or set the Covering thickness of the electrone.
		/// </summary>
		public double CovThickness
		{
			get { return this.mCovThickness; }
			set
			{
				this.mCovThickness = value;
				this.OnPropertyChanged("CovThickness"); //The property name being displayed in dataGridView columns
			}
		}
		#endregion Public Properties

		#region Public event

		/// <summary>
		/// PropertyChanged is raised when the value of a property changes
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Public event

		#region Public Routine

		//when a property is changed
		private void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the handler is null and the change is not announced.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Copies value's data into this instance instead of returning a new object. Fields are
		/// written directly, so bound views get no PropertyChanged, and value's subscribers are not
		/// copied. A null value throws NullReferenceException.
		/// </summary>
		public void Clone(ItemListNew value)
		{
			this.mElectrode = value.Electrode;
			this.mLibrary = value.Library;
			this.mType = value.Type;
			this.mDescription = value.Description;
			this.mCondMaterial = value.CondMaterial;
			this.mCovering = value.Covering;
			this.mTag = value.Tag;
			this.mLength = value.Length;
			this.mDiameter = value.Diameter;
			this.mSection = value.Section;
			this.mCovThickness = value.CovThickness;
			this.mConductor = value.Conductor;
		}

		/// <summary>
		/// A new item holding this item's data (as Clone copies it), so the copy can be changed
		/// without touching this one (FZ sums lengths into such copies).
		/// </summary>
		public ItemListNew CloneEx()
		{
			ItemListNew copy = new ItemListNew();
			copy.Clone(this);
			return copy;
		}

		#endregion Public Routine
	}
}
