using GlmNet;
using SharpGL;
using SharpGL.VertexBuffers;
using System;
using System.Runtime.InteropServices;
using XglLibrary.Classes.General;

namespace XglLibrary.Classes.Drawing
{
	/// <summary>
	/// Index buffer class
	/// </summary>
	public class XglIndexBuffer : IndexBuffer
	{
		private GCHandle _handle;
		private int _count;

		public int BlockId { get; set; }
		public int BufferId { get; set; }

		public string CreationCode { get; set; } = "";

		private IntPtr _ptr = IntPtr.Zero;
		/// <summary>
		/// Address of array
		/// </summary>
		public IntPtr Pointer
		{
			get
			{
				if (_handle.IsAllocated)
				{
					return _handle.AddrOfPinnedObject();
				}
				return IntPtr.Zero;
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
		/// May be called only once per allocation; the array stays pinned until Delete or the
		/// finalizer frees the handle, so its address stays valid for Pointer.
		/// </summary>
		public void SetData(OpenGL gl, uint[] rawData)
		{
			// Call Delete or Reassign first; a second SetData would otherwise leak the earlier
			// pinned handle.
			if (_handle.IsAllocated)
			{
				throw new Exception("Index Buffer Already allocated");
			}
			this.CreationCode = DateTime.Now.ToString("HH:mm:ss:ff");
			_handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
			_count = rawData.Length;
			// Byte size is four bytes per uint index, for example 300 indices give 1200 bytes.
			int size = 4 * rawData.Length;           // Sizeof int uint
			_ptr = _handle.AddrOfPinnedObject();
			gl.BufferData(OpenGL.GL_ELEMENT_ARRAY_BUFFER, size, _handle.AddrOfPinnedObject(), OpenGL.GL_STATIC_DRAW);
		}


		/// <summary>
		/// Eliminates the old array and allocates another
		/// </summary>
		public void Reassign(OpenGL gl, uint[] rawData)
		{
			// Delete frees the handle first so that the SetData check for an existing allocation
			// passes.
			Delete(gl);
			SetData(gl, rawData);
		}

		private void FreeHandle()
		{
			if (_handle.IsAllocated)
			{
				_handle.Free();
			}
		}
		/// <summary>
		/// Delete element 
		/// </summary>
		/// <param name="gl"></param>
		public void Delete(OpenGL gl)
		{
			gl.DeleteBuffers(1, new uint[] { this.IndexBufferObject });
			FreeHandle();
		}


		/// <summary>
		/// The finalizer only unpins the array; the GL buffer object cannot be deleted here because
		/// no GL context is available.
		/// </summary>
		~XglIndexBuffer()
		{
			FreeHandle();
		}
	}
}
