/*
 * Builds and parses text tags that name a graph and a numbered item, holds tag entries, sorts
 * list-view rows with numbers compared as numbers, and writes points to a DXF text file.
 * GraphTagInfo turns a graph enum value, a number and a suffix into a tag through GetPrefix and
 * reads such a tag back with ParseTagInfo, so the two must agree on the layout.
 * ListViewColumnSorter hands column 0 to ImageIndexComparer and every other column to
 * NumericStringComparer, which ImageIndexComparer also uses to break ties. DxfExporter writes DXF
 * as alternating group-code and value lines straight to a StreamWriter, with ExportPoints calling
 * WritePoint for each point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLabGlobals;
using System.IO;
using XGSLabData.db;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Holds the parts of one tag; GraphName keeps the enum member's name as text so GetPrefix can
    /// parse it back, which means any other text in it makes GetPrefix throw.
    /// </summary>
    public class GraphTagInfo
    {
        public string GraphName;
        public int Index;
        public int Number;
        public string Suffix;

        public GraphTagInfo()
        {

        }
        /// <summary>
        /// Same as calling Set on a new instance, so Index starts at 0.
        /// </summary>
        public GraphTagInfo(XGSLabGlobals.Enums.EnumerationGraph graph, int number, string suffix = "")
        {
            this.Set(graph, number, suffix);
        }

        /// <summary>
        /// Index is reset to 0 on every call, so a tag built from Set alone carries index 000 for
        /// the graphs whose prefix includes one.
        /// </summary>
        public void Set(XGSLabGlobals.Enums.EnumerationGraph graph, int number, string suffix = "")
        {
            GraphName = graph.ToString();
            Index = 0;
            Number = number;
            Suffix = suffix;
        }


        /// <summary>
        /// Sets the fields and returns the tag in one step: for a plain graph with number 7 and
        /// suffix "A" the result is the name, a comma, then "007A". Any exception, including one
        /// thrown by GetPrefix, has its message passed to VL.NN and the method returns null.
        /// </summary>
        public string CreateInfo(XGSLabGlobals.Enums.EnumerationGraph graph, int number, string suffix = "")
        {
            try
            {
                this.Set(graph, number, suffix);

                return this.GetPrefix() + Number.ToString("000") + Suffix;
            }
            catch (Exception exc)
            {
                VL.NN("Error <UT> CreateInfo(int A , int B, string C)" + exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Builds the tag from the current fields without changing them; after Reset, or with a
        /// GraphName that is not an enum member, GetPrefix throws and this returns null.
        /// </summary>
        public string GetInfo()
        {
            try
            {
                return this.GetPrefix() + Number.ToString("000") + Suffix;
            }
            catch (Exception exc)
            {
                VL.NN("Error <UT> CreateInfo(int A , int B, string C)" + exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Enum.Parse is not wrapped here, so an empty or unknown GraphName throws to the caller;
        /// CreateInfo and GetInfo catch it, ParseTagInfo does not call this method.
        /// </summary>
        public string GetPrefix()
        {
            string prefix = "";
            prefix = GraphName + ",";

            XGSLabGlobals.Enums.EnumerationGraph stDevisation = (XGSLabGlobals.Enums.EnumerationGraph)Enum.Parse(typeof(XGSLabGlobals.Enums.EnumerationGraph), GraphName);

            // Only these eight graphs use the pipe form; every other member gets its name followed
            // by a comma.
            if (stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDevi ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDeviSurfacesSlice ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDeviSlice ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDeviSurfacesFach ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDeviSplitSurf ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDeviFach ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egByClientCivilDeviSplitFach ||
                stDevisation == XGSLabGlobals.Enums.EnumerationGraph.egFachada1)
            {
                // For these graphs the prefix also carries the index, e.g. name "|" 003 "|", so
                // the tag is longer than the plain "name," form; ParseTagInfo reads both forms.
                prefix = GraphName + "|" + Index.ToString("000") + "|";
            }
            return prefix;
        }

        /// <summary>
        /// Fills the fields from a tag such as "egFachada1|002|015A", giving GraphName egFachada1,
        /// Index 2, Number 15 and Suffix "A"; a comma tag leaves Index at 0. GraphName is not
        /// checked against the enum here.
        /// </summary>
        public void ParseTagInfo(string tag)
        {
            try
            {
                Reset();

                // Tag layout follows GetPrefix: graph name, then "," or "|index|", then a
                // three-digit number and the suffix. A malformed tag throws, the error is only
                // logged, and the fields stay partly reset.
                int sep = tag.IndexOfAny(new[] { ',', '|' });
                // The first ',' or '|' ends the name; enum member names contain neither, so the
                // split holds for tags built by GetPrefix.
                GraphName = tag.Substring(0, sep);
                string rest = tag.Substring(sep + 1);
                // Only the pipe form has a second separator; the text between the pipes becomes
                // Index, so "002" gives 2.
                if (tag[sep] == '|')
                {
                    int sep2 = rest.IndexOf('|');
                    Index = int.Parse(rest.Substring(0, sep2));
                    rest = rest.Substring(sep2 + 1);
                }
                // Number is read from exactly three characters, so it comes back unchanged only
                // for 0 to 999; a tag written for 1234 parses as Number 123 with "4" at the start
                // of Suffix.
                Number = int.Parse(rest.Substring(0, 3));
                Suffix = rest.Substring(3);

            }
            catch (Exception excp)
            {
                VL.NN("Error <MyConstants> GetUnFormatedTagInfo() , " + excp.Message);    
            }
        }

        /// <summary>
        /// Restores the starting state ParseTagInfo relies on: empty name and suffix, zero index
        /// and number.
        /// </summary>
        private void Reset()
        {
            try
            {
                GraphName = "";
                Index = 0;
                Number = 0;
                Suffix = "";
            }
            catch(Exception excp)
            {
                VL.NN("Error<MyConstants> sMyConstants() , " +  excp.Message );
            }
        }        

    }

    /// <summary>
    /// Plain holder of six values behind get/set properties with no checks; the constructor takes
    /// end before start and assigns them to E and S.
    /// </summary>
    public class TagEntry
    {
        private int idValue;
        private int endValue;
        private int startValue;
        private bool startFlag;
        private int elementValue;
        private string tagValue;

        public TagEntry(int id, int end, int start, bool isStart, int element, string tag)
        {
            ID = id; E = end; S = start; Start = isStart; Element = element; Tag = tag;
        }

        public int ID
        {
            get
            {
                return idValue;
            }
            set
            {
                idValue = value;
            }
        }
        public int E
        {
            get
            {
                return endValue;
            }
            set
            {
                endValue = value;
            }
        }
        public int S
        {
            get
            {
                return startValue;
            }
            set
            {
                startValue = value;
            }
        }
        public bool Start
        {
            get
            {
                return startFlag;
            }
            set
            {
                startFlag = value;
            }
        }
        public int Element
        {
            get
            {
                return elementValue;
            }
            set
            {
                elementValue = value;
            }
        }
        public string Tag
        {
            get
            {
                return tagValue;
            }
            set
            {
                tagValue = value;
            }
        }


    }

    /// <summary>
    /// http://support.microsoft.com/kb/319401/es
    /// </summary>
    public class ImageIndexComparer : System.Collections.IComparer
    {
        private NumericStringComparer textComparer;
        public ImageIndexComparer()
        {
            textComparer = new NumericStringComparer();
        }

        /// <summary>
        /// Orders items by ImageIndex, lower first; only items with equal ImageIndex are compared
        /// by text, as numbers when both texts are integers. Both arguments are cast to
        /// ListViewItem, so any other type throws InvalidCastException.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            //Compare the two items.
            int firstIndex, secondIndex;

            ListViewItem firstItem = (ListViewItem)x;
            firstIndex = firstItem.ImageIndex;

            ListViewItem secondItem = (ListViewItem)y;
            secondIndex = secondItem.ImageIndex;

            if (firstIndex == secondIndex)
                return this.textComparer.CompareValues(firstItem.Text, secondItem.Text);
            else if (firstIndex < secondIndex)
                return -1;
            else
                return 1;
        }
    }
    /// <summary>
    /// http://support.microsoft.com/kb/319401/es
    /// </summary>
    public class ListViewColumnSorter : System.Collections.IComparer
    {
        /// <summary>
        /// Column 0 means the item's own image and text, through ImageIndexComparer; any other
        /// value indexes SubItems and must be in range for every item compared.
        /// </summary>
        private int sortColumn;
        private SortOrder sortOrder;
        private NumericStringComparer textComparer;
        private ImageIndexComparer imageIndexComparer;

        public ListViewColumnSorter()
        {
            sortColumn = 0;
            sortOrder = SortOrder.Ascending;
            textComparer = new NumericStringComparer();
            imageIndexComparer = new ImageIndexComparer();
        }
        /// <summary>
        /// Computes the ascending result first, then applies Order: Descending negates it, and
        /// SortOrder.None makes every pair equal, leaving the order to whatever sort uses this
        /// comparer.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            int result;
            ListViewItem firstItem = (ListViewItem)x;
            ListViewItem secondItem = (ListViewItem)y;

            if (sortColumn == 0)
                result = imageIndexComparer.Compare(x, y);
            else

                result = textComparer.CompareValues(firstItem.SubItems[sortColumn].Text, secondItem.SubItems[sortColumn].Text);
            if (sortOrder == SortOrder.Ascending)
                return result;
            else if (sortOrder == SortOrder.Descending)
                return (-result);
            else
                return 0;
        }

        public int SortColumn
        {
            set
            {
                sortColumn = value;
            }
            get
            {
                return sortColumn;
            }
        }
        public SortOrder Order
        {
            set
            {
                sortOrder = value;
            }
            get
            {
                return sortOrder;
            }
        }
    }
    /// <summary>
    /// http://support.microsoft.com/kb/319401/es
    /// </summary>
    public class NumericStringComparer : System.Collections.CaseInsensitiveComparer
    {
        public NumericStringComparer()
            : base()
        { }

        /// <summary>
        /// Compares as numbers only when both values are strings that parse as Int32, so "9" sorts
        /// before "10"; otherwise both go to the case-insensitive base Compare, where "10" sorts
        /// before "9" and "abc" equals "ABC". Text too large for Int32 fails the check and is
        /// compared as text.
        /// </summary>
        public int CompareValues(Object first, Object second)
        {
            if (((first is string)))
            {
                if (this.IsInteger((string)first) && second is string)
                {
                    if (this.IsInteger((string)second))
                        return (Compare(Convert.ToInt32(first), Convert.ToInt32(second)));
                }
            }
            return (Compare(first, second));
        }

        /// <summary>
        /// The regular expression is unanchored and matches any text that holds a digit, so
        /// int.TryParse decides the result; with default settings it accepts surrounding whitespace
        /// and a leading sign, as in " -12 ".
        /// </summary>
        private bool IsInteger(string text)
        {
            System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex(@"\s*((\+|-)?\d+)\d*\s*");
            int value;
            return pattern.IsMatch(text) && int.TryParse(text, out value);
        }
    }
    
    /// <summary>
    /// Writes DXF text by hand, each value preceded by a line holding its group code.
    /// </summary>
    public class DxfExporter : DxfBase
    {
        /// <summary>
        /// Name of the extra layer WriteLayerTable appends after the caller's layers.
        /// </summary>
        string DimensionsLayerName = "Dimensiones";

        public DxfExporter() { }

        /// <summary>
        /// Writes a DXF holding only an ENTITIES section with one POINT per item, using each item's
        /// T value as its layer name so points sharing a T share a layer. Null or empty input
        /// returns before the file is touched, so an older file of that name stays in place; any
        /// exception is caught and its message passed to VL.NN.
        /// </summary>
        public void ExportPoints(IApplication app,
            string fileName, List<ULX> points)
        {
            try
            {
                if (points == null)
                    return;
                if (points.Count == 0)
                    return;
                if (File.Exists(fileName))
                    File.Delete(fileName);

                // The file was just deleted, so opening in append mode still starts from an empty
                // file.
                using (StreamWriter writer = new StreamWriter(fileName, true))
                {
                    int color = 10;
                    writer.WriteLine(("  0"));
                    writer.WriteLine(("SECTION"));
                    writer.WriteLine(("  2"));
                    writer.WriteLine(("ENTITIES"));
                    // Sorting by T puts equal values next to each other, so each change of the
                    // text form below starts a new group.
                    points = points.OrderBy(v => v.T).ToList();
                    // T is compared as text with commas turned into dots, the decimal form DXF
                    // expects under cultures that write a decimal comma; First cannot fail because
                    // the list was checked to be non-empty.
                    string currentTime = points.First().T.ToString().Replace(',', '.');
                    foreach (ULX i in points)
                    {
                        if (i.T.ToString().Replace(',', '.') != currentTime)
                        {
                            // Each new T group moves the color by 40, and the loop subtracts 220
                            // while it is above 220: starting at 10 the groups get 10, 50, 90,
                            // 130, 170, 210, then 250 becomes 30, then 70.
                            color = color + 40;
                            for (; color > 220; color = color - 220) ;
                            currentTime = i.T.ToString().Replace(',', '.');
                        }
                        this.WritePoint(writer, i.T.ToString().Replace(',', '.'), i.X, i.Y, i.Z, color);
                    }
                    writer.WriteLine(("  0"));
                    writer.WriteLine(("ENDSEC"));
                    writer.WriteLine(("  0"));
                    writer.WriteLine(("EOF"));
                }
            }
            catch (Exception exc)
            {
                VL.NN(exc.Message);
            }
        }
        /// <summary>
        /// Writes one entity with start coordinates under codes 10/20/30 and end coordinates under
        /// 11/21/31 on the given layer and color; as in WritePoint, both z values are negated on
        /// output.
        /// </summary>
        private void WriteLineSegment(StreamWriter writer, string layer, double startX, double startY, double startZ, double endX, double endY, double endZ, int color)
        {
            writer.WriteLine(("  0"));
            writer.WriteLine(("POLYLINE"));
            writer.WriteLine(("  8"));
            writer.WriteLine((layer));
            writer.WriteLine((" 62"));
            writer.WriteLine((color));
            writer.WriteLine((" 10"));
            writer.WriteLine((startX.ToString().Replace(',', '.')));
            writer.WriteLine((" 20"));
            writer.WriteLine((startY.ToString().Replace(',', '.')));
            writer.WriteLine((" 30"));
            writer.WriteLine((-1 * startZ).ToString().Replace(',', '.'));
            writer.WriteLine((" 11"));
            writer.WriteLine((endX.ToString().Replace(',', '.')));
            writer.WriteLine((" 21"));
            writer.WriteLine((endY.ToString().Replace(',', '.')));
            writer.WriteLine((" 31"));
            writer.WriteLine((-1 * endZ).ToString().Replace(',', '.'));
        }
        /// <summary>
        /// Writes a POINT with its layer, coordinates and then its color under code 62; z is
        /// written negated, so 2.5 becomes -2.5, and commas in the number text become dots.
        /// </summary>
        private void WritePoint(StreamWriter writer, string layer, double x, double y, double z, int color)
        {
            writer.WriteLine(("  0"));
            writer.WriteLine(("POINT"));
            writer.WriteLine(("  8"));
            writer.WriteLine((layer));
            writer.WriteLine((" 10"));
            writer.WriteLine((x.ToString().Replace(',', '.')));
            writer.WriteLine((" 20"));
            writer.WriteLine((y.ToString().Replace(',', '.')));
            writer.WriteLine((" 30"));
            writer.WriteLine((-1 * z).ToString().Replace(',', '.'));
            writer.WriteLine((" 62"));
            writer.WriteLine(color);
        }


        /// <summary>
        /// Writes a line-type table holding one CONTINUOUS entry.
        /// </summary>
        private void WriteLineTypeTable(StreamWriter writer)
        {
            writer.WriteLine(("  0"));
            writer.WriteLine(("TABLE"));
            writer.WriteLine(("  2"));
            writer.WriteLine(("LTYPE"));
            writer.WriteLine((" 70"));
            writer.WriteLine(("     4"));
            writer.WriteLine(("  0"));
            writer.WriteLine(("LTYPE"));
            writer.WriteLine(("  2"));
            writer.WriteLine(("CONTINUOUS"));
            writer.WriteLine((" 70"));
            writer.WriteLine(("64"));
            writer.WriteLine((" 3"));
            writer.WriteLine(("Solid line"));
            writer.WriteLine((" 72"));
            writer.WriteLine(("65"));
            writer.WriteLine((" 73"));
            writer.WriteLine(("0"));
            writer.WriteLine((" 40"));
            writer.WriteLine(("0"));
            writer.WriteLine(("  0"));
            writer.WriteLine(("ENDTAB"));
        }
        /// <summary>
        /// Looks layers up by ID 1 through Count, not by list position, so IDs are expected to run
        /// from 1 with no gaps; a missing ID is still written, named by its number and colored 7 by
        /// WriteLayer. With three layers, IDs 1 to 3 are written and the Dimensiones layer follows
        /// as ID 4.
        /// </summary>
        private void WriteLayerTable(StreamWriter writer, List<CadLayers> lCadLayers)
        {

            writer.WriteLine(("  0"));
            writer.WriteLine(("TABLE"));
            writer.WriteLine(("  2"));
            writer.WriteLine(("LAYER"));
            writer.WriteLine((" 70"));
            writer.WriteLine((" 70"));

            for (int i = 1; i <= lCadLayers.Count(); i++)
            {
                this.WriteLayer(writer, lCadLayers, i);
            }
            CadLayers cadLayerFix = new CadLayers
            {
                Name = DimensionsLayerName,
                Color= "Yellow",
                Visible=true
            };

            // The fixed layer is passed as a fallback, so it is written only if no caller layer
            // has ID Count + 1; if one does, that layer is written instead and Dimensiones is left
            // out.
            this.WriteLayer(writer, lCadLayers, lCadLayers.Count + 1, cadLayerFix);

            writer.WriteLine(("  0"));
            writer.WriteLine(("ENDTAB"));
        }
        /// <summary>
        /// Writes a layer table that declares zero entries and contains none.
        /// </summary>
        private void WriteEmptyLayerTable(StreamWriter writer)
        {
            writer.WriteLine(("  0"));
            writer.WriteLine(("TABLE"));
            writer.WriteLine(("  2"));
            writer.WriteLine(("LAYER"));
            writer.WriteLine((" 70"));
            writer.WriteLine(("0"));
            writer.WriteLine(("  0"));
            writer.WriteLine(("ENDTAB"));
        }
        /// <summary>
        /// Takes the name from the list entry whose ID is layerId, else from the fallback, else the
        /// ID as text. SingleOrDefault throws InvalidOperationException when two entries share the
        /// ID, and nothing here catches it.
        /// </summary>
        private void WriteLayer(StreamWriter writer, List<CadLayers> lCadLayers, int layerId, CadLayers fallbackLayer = null)
        {

            int nID = layerId;
            string nName, nColor;

            CadLayers cCadLayer;

            cCadLayer = lCadLayers.SingleOrDefault(o => o.ID == nID);
            if (cCadLayer != null)
            {
                nName = cCadLayer.Name;

            }
            else if (cCadLayer == null && fallbackLayer != null)
            {
                nName = fallbackLayer.Name;
                cCadLayer = fallbackLayer;
            }
            else
                nName = nID.ToString();


            // The color is the index returned by ColorText.AN, made negative when the layer is
            // hidden, which DXF reads as a layer turned off.
            if (cCadLayer != null)
            {
                bool nV = !cCadLayer.Visible;
                int sIndex = ColorText.AN(cCadLayer.Color);
                nColor = sIndex.ToString();

                if (nV)
                    nColor = "-" + nColor;

                // Only an exact "0" becomes 203; a hidden layer with index 0 gives "-0" and keeps
                // it.
                if (nColor == "0")
                    nColor = "203";

                // Right-aligns the value to three characters: "5" becomes "  5", "-5" becomes "
                // -5", and longer values stay as they are.
                if (nColor.Length == 1)
                    nColor = "  " + nColor;
                else if (nColor.Length == 2)
                    nColor = " " + nColor;
                else
                    nColor = "" + nColor;
            }

            else
            {
                // With neither a list entry nor a fallback the layer gets color 7.
                nColor = " 7";
            }

            writer.WriteLine(("  0"));
            writer.WriteLine(("LAYER"));
            writer.WriteLine(("  2"));
            writer.WriteLine((nName));
            writer.WriteLine((" 70"));
            writer.WriteLine(("64"));
            writer.WriteLine((" 62"));
            writer.WriteLine((nColor));
            writer.WriteLine((" 70"));
            writer.WriteLine(("CONTINUOUS"));
        }

    }
}
