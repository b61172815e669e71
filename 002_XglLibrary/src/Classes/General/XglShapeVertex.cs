/*
 * Ties a vertex to a solid, face, order position and normal index, keeping its own copy of the
 * vertex.
 */
namespace XglLibrary.Classes.General
{
    public class XglShapeVertex
    {
        public int ID { get; set; }
        public int SolidId { get; set; }
        public XglVertex Vertex { get; set; }
        public int FaceId { get; set; }
        public int Order { get; set; }
        public int NormalId { get; set; }
        public ShapeTypes ShapeType { get; set; }

        public XglShapeVertex()
        {
        }

        public XglShapeVertex(int id, int solid_id, XglVertex vertex, int face_id, int order)
        {
            ID = id;
            SolidId = solid_id;
            // Copies ID, coordinates and color into a new vertex, so later moves of the caller's
            // vertex do not shift this one; neither constructor sets NormalId or ShapeType.
            Vertex = new XglVertex(vertex.ID, vertex.X, vertex.Y, vertex.Z) { Color = vertex.Color };
            FaceId = face_id;
            Order = order;
        }

        /// <summary>
        /// Leaves ID and SolidId at zero.
        /// </summary>
        public XglShapeVertex(XglVertex vertex, int face_id, int order)
        {
            Vertex = new XglVertex(vertex.ID, vertex.X, vertex.Y, vertex.Z) { Color = vertex.Color };
            FaceId = face_id;
            Order = order;
        }
    }
}
