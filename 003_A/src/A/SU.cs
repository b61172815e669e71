using System.IO;
using System.Xml.Serialization;

namespace A
{
    /// <summary>
    /// The alternate text form of the CAD entity descriptions (CadManager.UseAlternateFormat): AN writes
    /// an object as XML, O reads it back.
    /// </summary>
    public static class SU
    {
        public static string AN<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T O<T>(string text)
        {
            using (StringReader reader = new StringReader(text))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
