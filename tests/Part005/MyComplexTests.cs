/*
 * Serializes a nested list of MyComplex to XML text and back, then compares each value with the
 * Complex it was made from.
 */
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Xml.Serialization;
using PRIROBEXLibrary.Classes.Matrix;
using Xunit;

namespace Tests.Part005
{
    public class MyComplexTests
    {
        // Area results are saved as List<List<MyComplex>> through XmlSerializer and read back as Complex.
        [Fact]
        public void AreaResultsSurviveXmlRoundTrip()
        {
            // The polar value gives both parts non-round doubles, so the round trip must keep them
            // exactly.
            var rows = new List<List<MyComplex>> { new List<MyComplex> { new MyComplex(new Complex(1.5, -2.25)), new MyComplex(Complex.FromPolarCoordinates(3, 0.5)) } };
            var serializer = new XmlSerializer(typeof(List<List<MyComplex>>));
            var text = new StringWriter();
            serializer.Serialize(text, rows);
            var back = (List<List<MyComplex>>)serializer.Deserialize(new StringReader(text.ToString()));
            // Equality here is exact, so any precision lost in the XML text fails the test.
            Assert.Equal(new Complex(1.5, -2.25), back[0][0].ToComplex());
            Assert.Equal(Complex.FromPolarCoordinates(3, 0.5), back[0][1].O());
        }
    }
}
