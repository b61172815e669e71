using GlmNet;
using SharpGL;
using SharpGL.VertexBuffers;
using System;
using System.Runtime.InteropServices;
using XglLibrary.Classes.General;

namespace XglLibrary.Classes.Drawing
{
	/// <summary>
	/// Vertex element buffer
	/// </summary>
	public class XglVertexBuffer : VertexBuffer
	{
		private IntPtr _rowPtr;
		private GCHandle _handle;
		private int _count;

		public int BlockId { get; set; }
		public int BufferId { get; set; }

		/// <summary>
		/// Address of array
		/// </summary>
		public IntPtr Pointer
		{
			get
			{
				return _rowPtr;
			}
		}
		/// <summary>
		/// Number of elements
		/// </summary>
		public int Count
		{
			get
			{
				return _count;
			}
		}

		/// <summary>
		/// Marker of element composing this block
		/// </summary>
		public ElementsMarker Marker { get; set; }

		/// <summary>
		/// Throws IndexOutOfRangeException on an empty array, because the first element's address
		/// is taken.
		/// </summary>
		public unsafe void SetData(OpenGL gl, uint attributeIndex, float[] rawData, bool isNormalised, int stride)
		{
			_count = rawData.Length;
			fixed (float* rawDataPtr = &rawData[0])
			{
				//Bind the buffer.
				if (_handle.IsAllocated)
					_handle.Free();
				_handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
				this._rowPtr = _handle.AddrOfPinnedObject();
				base.SetData(gl, attributeIndex, rawData, isNormalised, stride);
			}
		}
		/// <summary>
		/// Delete element 
		/// </summary>
		/// <param name="gl"></param>
		public void Delete(OpenGL gl)
		{
			// The GL buffer is released together with the pinned handle of the data array.
			gl.DeleteBuffers(1, new uint[] { this.VertexBufferObject });
			if (_handle.IsAllocated)
				_handle.Free();
			_rowPtr = IntPtr.Zero;
		}

		/// <summary>
		/// A buffer dropped without Delete, as when a scene block is replaced, still unpins its
		/// array here.
		/// </summary>
		~XglVertexBuffer()
		{
			if (_handle.IsAllocated)
				_handle.Free();
		}
	}
}
