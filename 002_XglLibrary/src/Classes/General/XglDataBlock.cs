/*
 * Turns a list of XglObject figures into OpenGL vertex arrays plus a parallel list of draw
 * records. CreateVerticesForFigure first deletes the previous GL objects, then makes two passes
 * over the same ordering of the geometry. The first pass writes one XglDrawArrayInfos per drawable
 * object into _summary. The second fills XglMesh arrays and uploads them, giving each indexed
 * object its own vertex array while all non-indexed objects share one combined array appended
 * last. The VBAIndex and First values in the summary line up with DataBuffer because both passes
 * use the same order and skip the same objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GlmNet;
using SharpGL;
using SharpGL.VertexBuffers;
using SharpGL.Enumerations;

using XglLibrary.Classes.General.SharpGL;
using XglLibrary.Classes.Drawing;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes.General
{
    /// <summary>
    /// Owns the GL objects it creates: every buffer goes into _buffers and every vertex array into
    /// _dataBuffer, so CleanUp can delete them.
    /// </summary>
    public class XglDataBlock
    {
        /// <summary>
        /// A reference to the current OpenGL object that is fully defined.
        /// </summary>
        private global::SharpGL.OpenGL _gl;
        /// <summary>
        /// Eye position stored at the end of every CreateVerticesForFigure call, whether or not the
        /// build threw.
        /// </summary>
        private vec3 _last_eye;

        /// <summary>
        /// The attribute index position for the positions.
        /// </summary>
        private const uint _attribIdxPosition = 0;

        /// <summary>
        /// The attribute index position for the colors.
        /// </summary>
        private const uint _attribIdxColor = 1;

        /// <summary>
        /// The attribute index position for the normals.
        /// </summary>
        private const uint _attribIdxNormal = 2;

        /// <summary>
        /// Returns the live list, so readers see it cleared and refilled by each
        /// CreateVerticesForFigure call.
        /// </summary>
        public List<XglDrawArrayInfos> Summary
        {
            get
            {
                return _summary;
            }
        }   
        
        /// <summary>
        /// Vertex arrays in build order: one per indexed object, then the combined non-indexed
        /// array; the position in this list is what XglDrawArrayInfos.VBAIndex refers to.
        /// </summary>
        public List<VertexBufferArray> DataBuffer
        {
            get
            {
                return _dataBuffer;
            }
        }    
        
        /// <summary>
        /// Exposes _buffers itself; each array built by CreateVertexBufferArray adds four entries
        /// in the order positions, colors, normals, indices.
        /// </summary>
        public List<object> SigleBuffers
        {
            get
            {
                return _buffers;
            }
        }

        /// <summary>
        /// Sized in CreateVerticesForFigure to hold every non-indexed object's vertices back to
        /// back, while _mesh below is recreated for each indexed object.
        /// </summary>
        private XglMesh _mesh_ni = new XglMesh();
        private XglMesh _mesh = new XglMesh();

        protected List<XglDrawArrayInfos> _summary = new List<XglDrawArrayInfos>();
        private List<VertexBufferArray> _dataBuffer = new List<VertexBufferArray>();
        private List<object> _buffers = new List<object>();

        /// <summary>
        /// The name of the buffer block
        /// </summary>
        public XglDestBuffer Name { get; set; } = XglDestBuffer.None;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public XglDataBlock(global::SharpGL.OpenGL gl, XglDestBuffer name)
        {
            UpdateGL(gl);
            Name = name;
        }

        /// <summary>
        /// Update the object was OpenGL will opreate.
        /// </summary>
        public void UpdateGL(global::SharpGL.OpenGL gl)
        {
            // CleanUp and later builds use whichever context is stored at the time of the call,
            // not the one the buffers were created with.
            _gl = gl;
        }

        public void CleanUp()
        {
            // Without a context nothing is deleted and neither list is cleared, so old entries
            // survive into the next build.
            if (_gl == null)
                return;

            foreach(object el in _buffers)
            {
                // Entries of any other type are dropped by the Clear below without a GL delete.
                if (el is XglVertexBuffer)
                    (el as XglVertexBuffer).Delete(_gl);
                else if(el is XglIndexBuffer)
                    (el as XglIndexBuffer).Delete(_gl);
            }

            _buffers.Clear();

            foreach (VertexBufferArray el in _dataBuffer)
            {
                el.Delete(_gl);
            }

            _dataBuffer.Clear();
        }

        public void CreateVerticesForFigure(List<XglObject> geometry, vec3 eye)
        {
            // The total number of VertexBufferArray
            int totalNumberOfVBA = 0;

            // Position to start with.
            int startPos = 0;

            // The summary and all GL objects are rebuilt from scratch on every call.
            _summary.Clear();

            CleanUp();

            // This is zero after a CleanUp that had a context; only when no context is stored does
            // it start at the count of arrays left over.
            totalNumberOfVBA = _dataBuffer.Count > 0 ? _dataBuffer.Count : 0;

           // OrderBy is stable, so the second sort makes UseIndices the primary key: indexed
           // objects come first, and each group stays in ViewPort order. The second pass below
           // repeats this exact ordering.
           foreach (XglObject it in geometry.OrderBy(x => x.ViewPort).OrderByDescending(x => x.UseIndices))
             {
                // Non-indexed objects without vertices get no summary entry; indexed ones are kept
                // even when empty, since their data may come from another object.
                if (it.Vertices.Count <= 0 && it.UseIndices == false)
                {
                    continue;
                }

                // Default color is opaque white; when vertices exist only the alpha of the first
                // vertex is taken, and the RGB stays white.
                XglColor vlcolor = new XglColor(Color.White, 1.0f);

                int vertexNumber = it.Vertices.Count;

                // Set the summary information.
                if (vertexNumber > 0)
                {
                    vlcolor = new XglColor(Color.White, it.Vertices[0].Color.A);
                }

                if (it.UseDifferentVertexList)
                {
                    if (it.Vertices == null || it.Vertices.Count == 0)
                    {
                        vlcolor = it.VertexListColor;
                        // SingleOrDefault returns null when no object has that ID and throws when
                        // more than one does; this pass is outside the try below, so such an
                        // exception leaves the method.
                        XglObject orig = geometry.SingleOrDefault(x => x.ID == it.VertexListFromObjectID);
                        // With no vertices of its own and no source object there is nothing to
                        // draw, so the object gets no summary entry; the second pass skips it too.
                        if (orig == null) continue;
                        vertexNumber = orig.Vertices.Count;
                    }
                }

                // UseIndices here comes from the actual index count, not from the object's flag.
                // Example: indexed P and Q, then non-indexed A with 4 vertices and B with 6. P and
                // Q get VBAIndex 0 and 1. A gets VBAIndex 2, First 0, Count 4. B gets VBAIndex 2,
                // First 4, Count 6, matching the combined array added last.
                _summary.Add(new XglDrawArrayInfos()
                {
                    VBAIndex = totalNumberOfVBA,
                    Mode = it.Mode,
                    First = startPos,
                    Count = vertexNumber,
                    Viewport = it.ViewPort,
                    LineStipple = it.LineStipple,
                    LineWidth = it.LineWidth,
                    Color = vlcolor, 
                    UseColor = it.UseDifferentVertexList,
                    Marker = it.Marker,
                    UseIndices = it.Indices.Count > 0,
                    IndicesSize = it.Indices.Count,
                    UseNormals = it.Normals.Count > 0,
                    Tag = it.Tag
                });

                // Each indexed object advances the array index, while non-indexed ones advance the
                // vertex offset inside the shared array. Because indexed objects sort first, every
                // indexed entry has First 0.
                if(it.UseIndices)
                {
                    totalNumberOfVBA++;
                }
                else
                {
                    startPos += it.Vertices.Count;
                }
            }

            // cvert indexes position and normal floats (3 per vertex), cind indexes color floats
            // (4 per vertex), and cnorm indexes the normals of the shared non-indexed mesh.
            int cvert;
            int cind;
            int cnorm;

            cvert = cind = cnorm = 0;

            // Sized from the vertex total of the first pass, so the shared mesh holds exactly all
            // non-indexed vertices.
            _mesh_ni.Create(startPos);

            try
            {
                foreach (XglObject el_original in geometry.OrderBy(x => x.ViewPort).OrderByDescending(x => x.UseIndices))
                {
                    if (el_original.UseIndices)
                    {
                        // Each indexed object writes into its own freshly created mesh, so the
                        // counters restart at zero.
                        cvert = cind = 0;

                        XglObject colors = null;

                        if (el_original.UseDifferentVertexList)
                        {
                            // A duplicate ID makes SingleOrDefault throw here; the catch below
                            // reports it.
                            colors = geometry.SingleOrDefault(x => x.ID == el_original.VertexListFromObjectID);
                            // Skipped as in the first pass: no vertices of its own and no source object.
                            if (colors == null && el_original.Vertices.Count == 0) continue;
                            colors = colors ?? el_original;

                            if (colors != null)
                            {
                                // Vertex arrays are sized by the source object's vertex count
                                // while the indices come from this object, so its indices must
                                // address the source's vertices.
                                _mesh.Create(colors?.Vertices.Count ?? 0, el_original.Indices.Count);
                            }
                        }
                        else
                        {
                            _mesh.Create(el_original?.Vertices.Count ?? 0, el_original.Indices.Count);
                        }

                        for (int i = 0; i < el_original.Indices.Count; ++i)
                        {
                            _mesh.Indices[i] = el_original.Indices[i];
                        }

                        XglObject ptr_data = el_original.UseDifferentVertexList ? colors : el_original;

                        if (ptr_data != null)
                        {
                            // Positions and normals share the cvert index at three floats per
                            // vertex while colors take four; for example, vertex 2 fills Vertices
                            // and Normals 6 to 8 and Colors 8 to 11.
                            for (int i = 0; i < ptr_data.Vertices.Count; i++)
                            {
                                _mesh.Vertices[cvert] = ptr_data.Vertices[i].X;
                                // Normals are read per vertex here; a vertex without a supplied
                                // normal gets the default -Z normal.
                                _mesh.Normals[cvert++] = i < ptr_data.Normals.Count ? ptr_data.Normals[i].X : 0;
                                _mesh.Colors[cind++] = ptr_data.Vertices[i].Color.R;

                                _mesh.Vertices[cvert] = ptr_data.Vertices[i].Y;
                                _mesh.Normals[cvert++] = i < ptr_data.Normals.Count ? ptr_data.Normals[i].Y : 0;
                                _mesh.Colors[cind++] = ptr_data.Vertices[i].Color.G;

                                float z = ptr_data.Vertices[i].Z;
                                _mesh.Vertices[cvert] = z;
                                _mesh.Normals[cvert++] = i < ptr_data.Normals.Count ? ptr_data.Normals[i].Z : -1;
                                _mesh.Colors[cind++] = ptr_data.Vertices[i].Color.B;

                                _mesh.Colors[cind++] = ptr_data.Vertices[i].Color.A;
                            }

                            // An indexed object whose source object is missing falls back to its
                            // own data, so every indexed summary entry gets a buffer array.
                            _dataBuffer.Add(CreateVertexBufferArray(_gl, _mesh, el_original.Marker));

                            cvert = cind = 0;
                        }

                    }
                    else
                    {
                        // Created once per object and not reset per vertex, so a value set for one
                        // vertex carries over to the next when a branch below leaves it unchanged.
                        float[] normal = new float[3];
                        int contNormale = 0;

                        // cvert, cind and cnorm keep running across non-indexed objects, so each
                        // object lands at the offset recorded as First in its summary entry.
                        foreach (XglVertex jt in el_original.Vertices)
                        {
                            _mesh_ni.Vertices[cvert++] = jt.X;
                            _mesh_ni.Colors[cind++] = jt.Color.R;

                            _mesh_ni.Vertices[cvert++] = jt.Y;
                            _mesh_ni.Colors[cind++] = jt.Color.G;

                            float z = jt.Z;
                            _mesh_ni.Vertices[cvert++] = z;
                            _mesh_ni.Colors[cind++] = jt.Color.B;

                            _mesh_ni.Colors[cind++] = jt.Color.A;

                            // Triangles use (0,0,-1) unless normals are supplied; the list is then
                            // read at the vertex's position, so it must hold one normal per
                            // vertex, and a shorter list throws into the catch below.
                            if (el_original.Mode == GLMode.GL_TRIANGLES)
                            {
                                normal[0] = 0;
                                normal[1] = 0;
                                normal[2] = -1;

                                if (el_original.Normals.Count > 0)
                                {
                                    vec3 normCalc = new vec3(el_original.Normals[contNormale].X, el_original.Normals[contNormale].Y, el_original.Normals[contNormale].Z);
                                    normal[0] = normCalc[0];
                                    normal[1] = normCalc[1];
                                    normal[2] = normCalc[2];
                                }
                            }
                            else 
                            if (contNormale % 2 == 0)
                            {
                                if (contNormale == el_original.Vertices.Count - 1)
                                {
                                    normal[0] = 0;
                                    normal[1] = 0;
                                    normal[2] = -1;
                                }
                                else
                                {
                                    if (el_original.Vertices[contNormale].Z == el_original.Vertices[contNormale + 1].Z)
                                    {
                                        normal[0] = 0;
                                        normal[1] = 0;
                                        normal[2] = -1;
                                    }
                                    else
                                    {
                                        normal[0] = -1;
                                        normal[1] = 0;
                                        normal[2] = 0;
                                    }
                                }
                            }

                            _mesh_ni.Normals[cnorm++] = normal[0];
                            _mesh_ni.Normals[cnorm++] = normal[1];
                            _mesh_ni.Normals[cnorm++] = normal[2];

                            contNormale++;
                        }
                    }
                }

                // Added even when there are no non-indexed vertices. Its position equals the
                // number of indexed arrays, which is the VBAIndex given to every non-indexed
                // summary entry. Its index array is empty, since Create(int) makes none.
                _dataBuffer.Add(CreateVertexBufferArray(_gl, _mesh_ni, ElementsMarker.Null));
            }
            catch (Exception err)
            {
                // The error is reported and the method carries on, leaving DataBuffer with only
                // the arrays built before the failure.
                XglMessages.GetErrMsg("CreateVerticesForFigure()", err);
            }

            _last_eye = eye;
        }

        /// <summary>
        /// Reorder the triangles of the mesh by their distance from the "eye" position
        /// </summary>
        /// <param name="mesh">The mesh whose indices are reordered</param>
        /// <param name="eye">The "eye" position to calculate the distance</param>
        private void RebuildIndex(XglMesh mesh, vec3 eye)
        {
            // Any exception is swallowed. One raised while measuring leaves Indices unchanged,
            // because nothing is written until all distances are known.
            try
            {
                List<XglRearrangeIndex> arr = new List<XglRearrangeIndex>();

                // Only whole triangles are sorted; an index count not divisible by 3 leaves the
                // mesh untouched.
                if ((mesh.Indices.Length % 3) != 0)
                    return;

                // The += 2 and ++ together advance i by 3, one triangle per step; a vertex index v
                // maps to floats v*3 to v*3+2 in Vertices.
                for (int i = 0; i < mesh.Indices.Length; i += 2, i++)
                {
                    uint v1 = mesh.Indices[i];
                    uint v2 = mesh.Indices[i + 1];
                    uint v3 = mesh.Indices[i + 2];

                    uint p1 = v1 * 3;
                    uint p2 = v2 * 3;
                    uint p3 = v3 * 3;

                    vec3 pos1 = new vec3(mesh.Vertices[p1], mesh.Vertices[p1 + 1], mesh.Vertices[p1 + 2]);
                    vec3 pos2 = new vec3(mesh.Vertices[p2], mesh.Vertices[p2 + 1], mesh.Vertices[p2 + 2]);
                    vec3 pos3 = new vec3(mesh.Vertices[p3], mesh.Vertices[p3 + 1], mesh.Vertices[p3 + 2]);

                    // Distance runs from the triangle's centroid, the mean of its three corners,
                    // to eye.
                    float dist = XglHelper.magnitude((pos1 + pos2 + pos3) / 3f - eye);

                    arr.Add(new XglRearrangeIndex(dist, v1, v2, v3));
                }

                int cont = 0;

                // Ascending order writes the nearest triangle first, and OrderBy is stable, so
                // equal distances keep their order. Example: distances 5 then 2 put the second
                // triangle's indices at positions 0 to 2.
                foreach (XglRearrangeIndex el in arr.OrderBy(i => i.dist))
                {
                    mesh.Indices[cont] = el.i1;
                    mesh.Indices[cont + 1] = el.i2;
                    mesh.Indices[cont + 2] = el.i3;
                    cont += 3;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Create a vertex buffer array using a XglMesh
        /// </summary>
        /// <param name="gl">The active openGL object</param>
        /// <param name="mesh">A set of points that will be rendered using the blocks of informations</param>
        /// <param name="marker">The marker assigned to the created buffers</param>
        private VertexBufferArray CreateVertexBufferArray(OpenGL gl, XglMesh mesh, ElementsMarker marker)
        {
            // The vertex array is bound before the buffers are created so the attribute setup
            // below is recorded in it; it is unbound only after the index buffer.
            VertexBufferArray vertexBufferArray = new VertexBufferArray();
            vertexBufferArray.Create(gl);
            vertexBufferArray.Bind(gl);

            XglVertexBuffer position_buf = new XglVertexBuffer() { BlockId = (int)Name, BufferId = 2, Marker = marker };
            position_buf.Create(gl);
            position_buf.Bind(gl);
            // Slot 0 with 3 components per vertex matches _attribIdxPosition; colors use slot 1
            // with 4 and normals slot 2 with 3, matching the other two constants.
            position_buf.SetData(gl, 0, mesh.Vertices, false, 3);
            // Every buffer is recorded in _buffers so CleanUp can delete it later.
            _buffers.Add(position_buf);

            XglVertexBuffer color_buf = new XglVertexBuffer() { BlockId = (int)Name, BufferId = 2, Marker = marker };
            color_buf.Create(gl);
            color_buf.Bind(gl);
            color_buf.SetData(gl, 1, mesh.Colors, false, 4);
            _buffers.Add(color_buf);

            XglVertexBuffer normal_buf = new XglVertexBuffer() { BlockId = (int)Name, BufferId = 3, Marker = marker };
            normal_buf.Create(gl);
            normal_buf.Bind(gl);
            normal_buf.SetData(gl, 2, mesh.Normals, false, 3);
            _buffers.Add(normal_buf);

            XglIndexBuffer indices_buf = new XglIndexBuffer() { BlockId = (int)Name, BufferId = 4, Marker = marker };
            indices_buf.Create(gl);
            indices_buf.Bind(gl);
            indices_buf.SetData(gl, mesh.Indices);
            _buffers.Add(indices_buf);

            vertexBufferArray.Unbind(gl);

            return vertexBufferArray;
        }

        /// <summary>
        /// Rebuilds a vertex array from four consecutive _buffers entries starting at buffer_index.
        /// These must be raw arrays in the order positions, colors and normals as float[], then
        /// indices as uint[]; any other entry type, such as the buffer objects
        /// CreateVertexBufferArray stores, makes the cast throw InvalidCastException. The new
        /// buffers are appended after existing entries, so earlier indices stay valid. Unlike
        /// CreateVertexBufferArray, it sets no BlockId, BufferId or Marker, and the returned array
        /// is not added to _dataBuffer.
        /// </summary>
        private VertexBufferArray RestoreVertexBufferArray(OpenGL gl, int buffer_index)
        {
            // Create a mesh vertex buffer array to hold the vertex and index buffers.
            VertexBufferArray vertexBufferArray = new VertexBufferArray();
            vertexBufferArray.Create(gl);
            vertexBufferArray.Bind(gl);

            XglVertexBuffer position_buf = new XglVertexBuffer();
            position_buf.Create(gl);
            position_buf.Bind(gl);
            position_buf.SetData(gl, 0, (float[])_buffers[buffer_index], false, 3);
            _buffers.Add(position_buf);

            XglVertexBuffer color_buf = new XglVertexBuffer();
            color_buf.Create(gl);
            color_buf.Bind(gl);
            color_buf.SetData(gl, 1, (float[])_buffers[buffer_index + 1], false, 4);
            _buffers.Add(color_buf);

            XglVertexBuffer normal_buf = new XglVertexBuffer();
            normal_buf.Create(gl);
            normal_buf.Bind(gl);
            normal_buf.SetData(gl, 2, (float[])_buffers[buffer_index + 2], false, 3);
            _buffers.Add(normal_buf);

            XglIndexBuffer indices_buf = new XglIndexBuffer();
            indices_buf.Create(gl);
            indices_buf.Bind(gl);
            indices_buf.SetData(gl, (uint[])_buffers[buffer_index + 3]);
            _buffers.Add(indices_buf);

            // Unbind the vertex array (which will automatically unbind
            // the vertex and index buffers too).
            vertexBufferArray.Unbind(gl);

            return vertexBufferArray;
        }
    }
}
