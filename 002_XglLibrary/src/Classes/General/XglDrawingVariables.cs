using System.Collections.Generic;
namespace XglLibrary.Classes.General
{
	/// <summary>
	/// Drawing variables and coordinates
	/// </summary>
	public class XglDrawingVariables
	{
		/// <summary>
		/// Null means there is no join vertex pending insertion.
		/// </summary>
		private XglJoinVertex _join_vertex;

		/// <summary>
		/// Hovered entity collection
		/// </summary>
		private List<XglHoveredItem> _hvlines = new List<XglHoveredItem>();
		public List<XglHoveredItem> Hovered
		{
			get { return _hvlines; }
			set { _hvlines = value; }
		}

		/// <summary>
		/// Selected entity collection to move
		/// </summary>
		private List<XglDrawObject> _selected_to_move = new List<XglDrawObject>();
		public List<XglDrawObject> SelToMove
		{
			get { return _selected_to_move; }
			set { _selected_to_move = value; }
		}

		/// <summary>
		/// If not null, there is a join vertex to insert
		/// </summary>
		public XglJoinVertex JoinVertex
		{
			get { return _join_vertex; }
			set { _join_vertex = value; }
		}

		/// <summary>
		/// Informations stored for indexing
		/// </summary>
		private Dictionary<DrawingInfo, object> _drawing_info = new Dictionary<DrawingInfo, object>();

		/// <summary>
		/// Constructor
		/// </summary>
		public XglDrawingVariables()
		{

		}

		/// <summary>
		/// Add an item info to indexers
		/// </summary>
		/// <param name="field"></param>
		/// <param name="item"></param>
		public void AddInfos(DrawingInfo field, object item)
		{
			// Adding an existing field overwrites the stored value, so each field holds at most
			// one item and the last one written wins.
			if (!_drawing_info.ContainsKey(field))
			{
				_drawing_info.Add(field, item);
			}
			else
			{
				_drawing_info[field] = item;
			}
		}

		/// <summary>
		/// Get an item info
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public object GetInfos(DrawingInfo field)
		{
			// A missing field yields null rather than throwing, so callers cannot tell a missing
			// field from one stored as null.
			if (_drawing_info.ContainsKey(field))
			{
				return _drawing_info[field];
			}
			return null;
		}

		/// <summary>
		/// Throws InvalidCastException if the stored object for this field is not an XglVertex.
		/// </summary>
		public XglVertex GetVertex(DrawingInfo field)
		{
			if (_drawing_info.ContainsKey(field))
			{
				return (XglVertex)_drawing_info[field];
			}
			return null;
		}

		/// <summary>
		/// Return true if a field is defined
		/// </summary>
		/// <param name="field">The field to search if exists</param>
		/// <returns></returns>
		public bool ExistsInfos(DrawingInfo field)
		{
			return _drawing_info.ContainsKey(field);
		}

		/// <summary>
		/// Clear infos
		/// </summary>
		public void ClearInfos()
		{
			_drawing_info.Clear();
		}



	}
}
