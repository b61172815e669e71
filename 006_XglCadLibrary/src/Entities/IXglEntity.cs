/*
 * Four integer identifiers that every implementing entity exposes for reading and writing.
 */
#pragma warning disable IDE1006

namespace XglCadLibrary.Entities
{
    public interface IXglEntity
    {
        int ID { get; set; }
        int SourceID { get; set; }
        int ParentID { get; set; }
        int GroupID { get; set; }
    }
}
