using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using A;
using ValvoZa.Classes.Support;
using Xunit;

namespace Tests.Part005
{
    public class DxfReaderTests
    {
        // The reader's group codes and markers are entries of its string table, which gives "#"
        // and the entry's number; the test file is written with them.
        private static StreamReader File(params object[] lines)
        {
            var text = new StringBuilder();
            foreach (object line in lines)
                text.Append(line is int n ? "#" + n : (string)line).Append('\n');
            return new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text.ToString())));
        }

        // A tagged reference block whose one attribute holds the second ends option stores that
        // option.
        [Fact]
        public void ReferenceBlockKeepsItsEndsOption()
        {
            var data = new CadImportData();
            bool ended = false;
            var file = File("0", 13322, "L1", 13257, 13557, 13329, "0", 13336, "0", 13350, "0", 13560, "ATTRIB", 13573, 13598, 13257, 13616);

            new DxfReader().O(file, data, new List<GSAImportData> { new GSAImportData { Layer = "L1" } }, ref ended);

            Assert.Single(data.BlockRef);
            Assert.Equal("#13598", data.BlockRef[0].Ends);
        }

        // An arc from 0 to 45.4 degrees ends its last segment on the arc's true end.
        [Fact]
        public void ArcSegmentsReachTheArcEnd()
        {
            var lines = new List<OEX>();
            bool ended = false, complete = true;
            string layer = "";
            var file = File("0", 13322, "L1", 13329, "0", 13336, "0", 13350, "0", 13454, "10", 13468, "0", 13475, "45.4", "0");

            new DxfReader().O(file, lines, new List<OEX>(), new List<string> { "L1" }, ref ended, new List<GSAImportData>(), 1.0, ref complete, ref layer);

            Assert.True(lines.Count > 1);
            Assert.Equal(10 * Math.Cos(45.4 * Math.PI / 180), lines[lines.Count - 1].Xe, 3);
            Assert.Equal(10 * Math.Sin(45.4 * Math.PI / 180), lines[lines.Count - 1].Ye, 3);
        }

        // An arc listing the normal extrusion 1 is drawn and reported complete; a mirrored arc
        // (extrusion -1) is not drawn and is reported incomplete.
        [Fact]
        public void ArcExtrusionDecidesCompleteness()
        {
            var lines = new List<OEX>();
            bool ended = false, normal = true, mirrored = true;
            string layer = "";

            new DxfReader().O(File("0", 13322, "L1", 13329, "0", 13336, "0", 13350, "0", 13454, "10", 13461, "1", 13468, "0", 13475, "90", "0"),
                lines, new List<OEX>(), new List<string> { "L1" }, ref ended, new List<GSAImportData>(), 1.0, ref normal, ref layer);
            int drawn = lines.Count;
            new DxfReader().O(File("0", 13322, "L1", 13329, "0", 13336, "0", 13350, "0", 13454, "10", 13461, "-1", 13468, "0", 13475, "90", "0"),
                lines, new List<OEX>(), new List<string> { "L1" }, ref ended, new List<GSAImportData>(), 1.0, ref mirrored, ref layer);

            Assert.True(drawn > 0);
            Assert.True(normal);
            Assert.Equal(drawn, lines.Count);
            Assert.False(mirrored);
        }

        // A header whose last entry holds the tag text, with neither follow-up marker before the
        // end of the file, is read to its end instead of hanging.
        [Fact]
        public void HeaderEndingOnATaggedEntryIsReadToTheEnd()
        {
            var read = Task.Run(() => new DxfReader().agi(File("0", 13786, 13811, "v", "$#13557")));

            Assert.True(read.Wait(TimeSpan.FromSeconds(20)));
            Assert.Empty(read.Result);
        }
    }
}
