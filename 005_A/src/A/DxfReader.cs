/*
 * Reads a line-oriented drawing stream, where each code line is followed by its value line, and
 * turns its entities into OEX segments, block records on a CadImportData, or lists of layer and
 * block names. The main method scans to the entity section opened by SIX.O(13089) and hands each
 * entity to a reader chosen by its kind line. All readers share one StreamReader, so each reader
 * consumes exactly the lines it walks past and leaves the cursor where the dispatcher's next check
 * expects it. Arcs, circles and ellipses are turned into straight chords by the Create*Segments
 * methods, whose chord count depends on the sweep and, for arcs, on radius divided by element
 * size. Each reading method wraps any failure in an ApplicationException whose text starts with a
 * SIX.O string and ends with the inner message.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using devDept.Geometry;
using devDept.Graphics;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using ValvoZa.Classes.Support;
using ValvoZa.Dxf;

namespace A
{
    /// <summary>
    /// Declares no fields, so every method works only through its arguments. Because each reader
    /// advances the StreamReader it is given, the order in which the caller runs them on one stream
    /// decides what each one sees.
    /// </summary>
    public class DxfReader : DxfBase
    {
        public DxfReader()
            : base()
        {
        }

        #region Lectura de Archivo .dxf y .dwg

        /// <summary>
        /// Walks the stream once and dispatches each entity in the first SIX.O(13089) section to
        /// the matching reader. AN receives foreground segments in Lines and background ones in
        /// BackLines, and NN names the layers to import. XN is the element size passed to the arc
        /// and circle readers, and FN is the ID offset for the line and polyline readers. CN ends
        /// up holding the layer of the last arc or circle read from an imported layer.
        /// </summary>
        public void O(StreamReader O, CadImportData AN, List<GSAImportData> NN, double XN, int FN, ref bool JN, ref bool EN, ref string CN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                bool finished;
                // complete is reset to true before each arc or circle, so it reflects only that
                // entity. JN and EN are only ever cleared here and never set back, so one arc or
                // circle whose extrusion is not 1 leaves the matching flag false for the rest of
                // the import.
                bool complete = true;
                #endregion

                line = O.ReadLine();
                // If the very first line is already the SIX.O(13041) line, no entity is read and
                // the lists stay as they were.
                finished = line == SIX.O(13041);
                while (!finished)
                {
                    // ReadLine returns null at end of stream; the scan then calls VL.NN with
                    // SIX.O(13048) and stops, keeping every segment added so far.
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                    // Entities are parsed only inside a section opened by SIX.O(13089) and closed
                    // by SIX.O(13106); lines outside it are read past one at a time at the bottom
                    // of the loop.
                    if (line == SIX.O(13089))
                    {
                        line = O.ReadLine();
                        finished = line == SIX.O(13106);
                        while (!finished)
                        {
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                            // A SIX.O(13119) line starts an entity, and the line after it names
                            // the kind, which the inner loop reads and dispatches.
                            if (line == SIX.O(13119))
                            {
                                // Rebuilt from NN on every entity marker. Distinct keeps one copy
                                // of a layer listed in several NN rows, and each reader skips an
                                // entity whose layer is missing from this list.
                                List<string> layers = (from t in NN select t.Layer).Distinct().ToList();
                                // Readers that can stop on the next entity's SIX.O(13119) marker
                                // report it through their ref flag, and this loop then reads that
                                // entity's kind line directly. A break instead hands control back
                                // to the outer scan, which searches forward for the next marker.
                                while ((line = O.ReadLine()) != SIX.O(13106))
                                {
                                    if (line == SIX.O(13126))
                                    {
                                        // The line reader has no way to report a following marker,
                                        // so the loop breaks right after it and the outer scan
                                        // finds the next entity.
                                        this.O(O, AN.Lines, AN.BackLines, layers, NN, FN);
                                        break;
                                    }
                                    else if (line == SIX.O(13135))
                                    {
                                        // Polylines are handled the same way: FN is passed as the
                                        // starting ID offset and control returns to the outer
                                        // scan.
                                        this.AN(O, AN.Lines, AN.BackLines, layers, NN, FN);
                                        break;
                                    }
                                    else if (line == SIX.O(13156))
                                    {
                                        // Must start false on each entity, because the block
                                        // reader only ever sets this flag and never clears it.
                                        bool nextEntity = false;
                                        // When the block reader ran into the next SIX.O(13119)
                                        // while looking for an attribute code, nextEntity is true
                                        // and the loop carries on with that entity's kind line
                                        // without rescanning.
                                        this.O(O, AN, NN, ref nextEntity);
                                        if (!nextEntity) break;
                                    }
                                    else if (line == SIX.O(13169))
                                    {
                                        // Reset so that complete describes only this arc.
                                        complete = true;
                                        bool arcEnded = false;

                                        // The arc reader clears complete when the extrusion is not
                                        // 1 and writes the entity's layer into CN.
                                        this.O(O, AN.Lines, AN.BackLines, layers, ref arcEnded, NN, XN, ref complete, ref CN);
                                        if (complete == false) JN = false;
                                        if (!arcEnded) break;
                                    }
                                    else if (line == SIX.O(13176))
                                    {
                                        complete = true;
                                        bool circleEnded = false;

                                        // The circle reader sets circleEnded when it reaches the
                                        // next SIX.O(13119) marker before any extrusion code, so
                                        // the entity after the circle is dispatched at once.
                                        this.AN(O, AN.Lines, AN.BackLines, layers, ref circleEnded, NN, XN, ref complete, ref CN);
                                        if (complete == false) EN = false;
                                        if (!circleEnded) break;
                                    }
                                    else break;
                                }
                                // At this point line is the section end SIX.O(13106), the kind
                                // that caused a break, or a kind whose reader has just returned;
                                // the section counts as finished only in the first case.
                                finished = line == SIX.O(13106);
                                // Kinds SIX.O(13189) and SIX.O(13202) are not matched inside the
                                // inner loop, so they leave it through the final else break and
                                // are read here with the stream still just past the kind line.
                                if (line == SIX.O(13189))
                                    this.O(O, AN.Lines, AN.BackLines, layers, NN);
                                else if (line == SIX.O(13202))
                                    this.AN(O, AN.Lines, AN.BackLines, layers, NN);
                            }
                            // A SIX.O(13119) line is kept rather than read past, so the next pass
                            // of this loop handles that entity instead of skipping it.
                            if (!finished && line != SIX.O(13119))
                            {
                                line = O.ReadLine();
                                finished = line == SIX.O(13106);
                            }
                        }
                    }
                    // Once the entity section has closed, finished is already true, so the whole
                    // scan ends here without reading on to SIX.O(13041); later sections are never
                    // parsed.
                    if (!finished)
                    {
                        line = O.ReadLine();
                        finished = line == SIX.O(13041);
                    }
                }
            }
            catch (Exception ex)
            {
                // The same text is stored on AN.ImportError before the throw, so a caller that
                // catches the exception can still read the cause from AN. Only the inner message
                // is kept, not the inner exception object.
                String cause = SIX.O(13217) + ex.Message;
                AN.ImportError = cause;
                throw new System.ApplicationException(SIX.O(13217) + ex.Message);
            }
        }
        /// <summary>
        /// Collects layers with their colours. A table is found by a SIX.O(13246) line followed
        /// later by a SIX.O(13257) code whose value is SIX.O(13264). Inside it, each later
        /// SIX.O(13257) value starts a new NCX, which is added to AN only once its SIX.O(13275)
        /// colour code has been read.
        /// </summary>
        public void O(StreamReader O, List<NCX> AN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                // Replaced for every entry, so each NCX added to AN is a separate object.
                NCX layer = new NCX();
                #endregion

                line = O.ReadLine();
                while (line != SIX.O(13041))
                {
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                    // Outside a SIX.O(13246) section every line is simply read past.
                    if (line == SIX.O(13246))
                    {
                        // Scans the section until SIX.O(13282); any line that is not a
                        // SIX.O(13257) code is read past.
                        while (line != SIX.O(13282))
                        {
                            if (line == SIX.O(13257))
                            {
                                line = O.ReadLine();
                                if (line == SIX.O(13264))
                                {
                                    // Stops at SIX.O(13282), which closes the table, or at
                                    // SIX.O(13041).
                                    while (line != SIX.O(13282) && line != SIX.O(13041))
                                    {
                                        line = O.ReadLine();
                                        if (line == SIX.O(13257))   //Definir Nombre de las Capas
                                        {
                                            layer = new NCX();
                                            line = O.ReadLine();      //nombre de la capa
                                            layer.Name = line;
                                            // Reads forward from the name to the entry's colour
                                            // code, discarding every line in between.
                                            while (line != SIX.O(13275))
                                            {
                                                line = O.ReadLine();
                                                if (line == SIX.O(13275)) // detectamos el color de la capa
                                                {
                                                    line = O.ReadLine();
                                                    // TryParse accepts surrounding spaces, so a value
                                                    // like " 7" gives 7, while a non-integer value gives
                                                    // colour 0 instead of an exception.
                                                    if (int.TryParse(line, out int color))
                                                    {
                                                        layer.Color = color;
                                                    }
                                                    else
                                                    {
                                                        layer.Color = 0;
                                                    }
                                                    // The entry is added once, right after its colour.
                                                    // The break returns to the table loop, which looks
                                                    // for the next SIX.O(13257) code.
                                                    AN.Add(layer);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (line == SIX.O(13282))
                                    {
                                        break;
                                    }
                                }
                            }
                            else line = O.ReadLine(); //leemos la siguiente linea
                        }
                        // Once a table has produced at least one layer the scan stops. A matching
                        // table with no entries lets the scan go on to a later SIX.O(13246)
                        // section.
                        if (AN.Count() > 0)
                            break;
                    }
                    else line = O.ReadLine(); //leemos la siguiente linea
                }
            }
            catch (Exception ex)
            {
                // The layer-name collector further down uses the same SIX.O(13295) prefix, so the
                // message alone does not tell which of the two failed.
                throw new System.ApplicationException(SIX.O(13295) + ex.Message);
            }
        }

        /// <summary>
        /// Reads one straight segment. The layer is the value after the SIX.O(13322) code, and the
        /// start point comes from codes SIX.O(13329), SIX.O(13336) and an optional SIX.O(13350).
        /// The end point comes from SIX.O(13343), SIX.O(13357) and, only when a start Z was
        /// present, SIX.O(13364). AN gets the segment unless the layer is a background layer, in
        /// which case NN gets it; XN lists the layers to keep and JN is an ID offset.
        /// </summary>
        public void O(StreamReader O, List<OEX> AN, List<OEX> NN, List<string> XN, List<GSAImportData> FN, int JN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                string layer;
                double startX, startY, startZ, endX, endY, endZ;
                // noZ records that the start point had no Z code; the end Z is then skipped as
                // well and both Z values become 0.
                bool background = false, noZ = false;
                #endregion

                // Skips to the layer code. If the stream ends first, the next read gives null,
                // which no layer in XN matches, so nothing is added.
                line = O.ReadLine();
                while (line != SIX.O(13322))
                {
                    line = O.ReadLine();
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                }

                line = O.ReadLine();
                // An entity on a layer not in XN is left just past its layer line, and the
                // dispatcher then scans forward for the next entity marker.
                if (XN.Contains(line))
                {
                    #region Definir Nombre de la Capa
                    layer = line;
                    // A layer is background when FN has a row for it with Background set and
                    // Electrode 0. SingleOrDefault throws if two such rows share the layer, and
                    // the catch turns that into an ApplicationException.
                    if ((from t in FN where t.Layer == layer where t.Background where t.Electrode == 0 select t).SingleOrDefault() != null)
                    {
                        background = true;                                       //Contorno
                    }
                    #endregion

                    #region Definir Coordenada X de Inicio
                    // Each coordinate is found by reading lines until one equals its code and then
                    // parsing the line after it. Double.Parse follows the current culture and
                    // throws on text it cannot read.
                    line = O.ReadLine();
                    while (line != SIX.O(13329))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    startX = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Y de Inicio
                    line = O.ReadLine();
                    while (line != SIX.O(13336))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    startY = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Z de Inicio
                    // The start Z is optional. Meeting SIX.O(13343), the end X code, first means
                    // there is no Z, and the loop stops on that line without reading past it so
                    // the end X search below matches it at once.
                    line = O.ReadLine();
                    while (line != SIX.O(13350))
                    {
                        if (line == SIX.O(13343))
                        {
                            noZ = true;
                            break;
                        }
                        else
                            line = O.ReadLine();

                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (noZ == false)
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        startZ = Double.Parse(line);
                        // With a Z present, this read moves past the Z value, so only lines after
                        // it are compared with the end X code.
                        line = O.ReadLine();
                    }
                    else
                        startZ = 0;
                    #endregion

                    #region Definir Coordenada X de Fin
                    // When no Z was found this starts on the SIX.O(13343) line itself, so the loop
                    // body never runs.
                    while (line != SIX.O(13343))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    endX = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Y de Fin
                    line = O.ReadLine();
                    while (line != SIX.O(13357))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    endY = Double.Parse(line);
                    #endregion

                    #region Z al Fin
                    // The end Z is read only when the start had one; otherwise both stay 0 and the
                    // segment lies flat at height 0.
                    if (noZ == false)
                    {
                        line = O.ReadLine();
                        while (line != SIX.O(13364))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        endZ = Double.Parse(line);
                    }
                    else
                        endZ = 0;
                    #endregion

                    GSAImportData importData = (from t in FN where t.Layer == layer where t.RodBlockName == SIX.O(1777) select t).SingleOrDefault();
                    #region Creación del Objeto de Línea
                    OEX segment = new OEX();
                    // IDs count from JN plus the number of segments already in AN, so JN 100 with
                    // 4 segments in AN gives 105. The count is taken from AN also when the segment
                    // goes to NN.
                    segment.ID = JN + AN.Count + 1;
                    segment.Layer = layer;
                    segment.Xs = startX;
                    segment.Ys = startY;
                    segment.Zs = startZ;
                    segment.Xe = endX;
                    segment.Ye = endY;
                    segment.Ze = endZ;
                    // Straight 3D length of the segment; for example, from (0,0,0) to (3,4,0) it
                    // is 5.
                    segment.L = Math.Sqrt(Math.Pow((endX - startX), 2) + Math.Pow((endY - startY), 2) + Math.Pow((endZ - startZ), 2));

                    // Each segment goes to exactly one list: NN for a background layer, AN
                    // otherwise.
                    if (background == false)
                        AN.Add(segment);
                    else
                        NN.Add(segment);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13371) + ex.Message);
            }
        }
        /// <summary>
        /// Reads a 2D polyline: its vertex count (code SIX.O(13396)) and flag (SIX.O(13403)) in
        /// either order, an optional elevation, then count vertices as X/Y pairs. It emits one
        /// segment per consecutive pair at the elevation height, plus a closing segment when the
        /// flag marks the shape closed.
        /// </summary>
        public void AN(StreamReader O, List<OEX> AN, List<OEX> NN, List<string> XN, List<GSAImportData> FN, int JN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                string layer;
                // elevation stays 0 when no elevation code comes before the first vertex.
                double x, y, elevation = 0;
                int count = 0, flag = 0;
                double[,] points;
                bool background = false;
                #endregion

                line = O.ReadLine();
                while (line != SIX.O(13322))
                {
                    line = O.ReadLine();
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                }
                line = O.ReadLine();
                if (XN.Contains(line))
                {
                    #region Definir Nombre de la Capa
                    layer = line;
                    if ((from t in FN where t.Layer == layer where t.Background where t.Electrode == 0 select t).SingleOrDefault() != null)
                    {
                        background = true;                                       //Contorno
                    }
                    #endregion

                    #region Numero de Puntos
                    line = O.ReadLine();
                    // The count and the flag may appear in either order; whichever comes first
                    // decides which branch below reads the other.
                    while (!(line == SIX.O(13396) || line == SIX.O(13403)))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (line == SIX.O(13396))
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        count = int.Parse(line);
                        // One spare row is kept so a closed polyline can repeat its first vertex
                        // at index count.
                        points = new double[count + 1, 2];

                        line = O.ReadLine();
                        while (line != SIX.O(13403))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        flag = int.Parse(line);

                        // Flag values above 1 have 128 removed: 129 becomes 1 and is closed, while
                        // 128 becomes 0 and is open. Only a final value of exactly 1 closes the
                        // shape.
                        if (flag > 1)
                            flag = flag - 128;
                    }
                    else
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        flag = int.Parse(line);

                        if (flag > 1)
                            flag = flag - 128;

                        line = O.ReadLine();
                        while (line != SIX.O(13396))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        count = int.Parse(line);
                        points = new double[count + 1, 2];
                    }
                    #endregion

                    #region Elevacion del objeto
                    // The elevation code is optional. If the first vertex's X code SIX.O(13329)
                    // comes first, elevation stays 0 and that line is kept, so the first pass of
                    // the vertex loop reads its value without searching.
                    while (!(line == SIX.O(13410) || line == SIX.O(13329)))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (line != SIX.O(13329))
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        elevation = Double.Parse(line);
                    }
                    #endregion

                    // Each vertex is found by scanning to its X code and then to its Y code. After
                    // the Y value, the next pass starts scanning from the line that follows it.
                    for (int index = 0; index < (count); index++)
                    {
                        while (line != SIX.O(13329))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        x = Double.Parse(line);
                        points[index, 0] = x;
                        line = O.ReadLine();
                        while (line != SIX.O(13336))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        y = Double.Parse(line);
                        points[index, 1] = y;
                    }
                    // Closing copies vertex 0 into the spare row and raises count by one, so 4
                    // vertices give 3 segments when open and 4 when closed.
                    if (flag == 1)            //Cerrado
                    {
                        points[count, 0] = points[0, 0];
                        points[count, 1] = points[0, 1];
                        count = count + 1;
                    }

                    GSAImportData importData = (from t in FN where t.Layer == layer where t.RodBlockName == SIX.O(1777) select t).SingleOrDefault();

                    // count - 1 segments join each vertex to the next, so a count of 0 or 1
                    // produces none.
                    for (int index = 0; index < (count - 1); index++)
                    {
                        #region Creación del Objeto de Línea
                        OEX segment = new OEX();
                        segment.ID = JN + AN.Count + 1;
                        segment.Layer = layer;
                        segment.Xs = points[index, 0];
                        segment.Ys = points[index, 1];
                        // Both ends take the single elevation, so every segment of the polyline
                        // lies in one horizontal plane.
                        segment.Zs = elevation;
                        segment.Xe = points[index + 1, 0];
                        segment.Ye = points[index + 1, 1];
                        segment.Ze = elevation;
                        if (background == false)
                            AN.Add(segment);
                        else
                            NN.Add(segment);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13417) + ex.Message);
            }
        }

        /// <summary>
        /// Reads one arc. FN is set when the next entity marker is reached during parsing. CN is
        /// cleared when the extrusion direction is not 1. Segments are made only when the
        /// extrusion is exactly +1.
        /// </summary>
        public void O(StreamReader O, List<OEX> AN, List<OEX> NN, List<string> XN, ref bool FN, List<GSAImportData> JN, double EN, ref bool CN, ref string UN) //Arcos
        {
            try
            {
                #region Declaración de Variables
                string line;
                string layer;
                double centerX, centerY, centerZ, radius, startAngle, endAngle;
                // extrusion defaults to 1, so an arc with no extrusion code is treated as a unit
                // extrusion and produces segments.
                double extrusion = 1;
                bool background = false, noZ = false;
                GSAImportData importData = null;
                #endregion

                // Reset first, so a value left by an earlier call cannot carry over.
                FN = false;

                line = O.ReadLine();
                while (line != SIX.O(13322))
                {
                    line = O.ReadLine();
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                }
                line = O.ReadLine();
                // An arc on a layer outside XN is skipped after its layer line, and UN is left
                // unchanged.
                if (XN.Contains(line))
                {
                    #region Definir Nombre de la Capa
                    layer = line;
                    // UN is written for each arc on an imported layer, so the caller ends up with
                    // the layer of the last such arc or circle.
                    UN = line;
                    // Same background rule as the other readers; a second matching row for the
                    // layer makes SingleOrDefault throw.
                    importData = (from t in JN where t.Layer == layer where t.Background where t.Electrode == 0 select t).SingleOrDefault();
                    if (importData != null)
                    {
                        background = true;                                       //Contorno
                    }
                    #endregion

                    #region Definir Coordenada X de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13329))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerX = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Y de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13336))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerY = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Z de Centro
                    line = O.ReadLine();
                    // The centre Z is optional. Meeting the radius code SIX.O(13454) first means
                    // there is no Z, and that line is kept so the radius search stops on it at
                    // once.
                    while (line != SIX.O(13350))
                    {
                        if (line == SIX.O(13454))
                        {
                            noZ = true;
                            break;
                        }
                        else
                            line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (noZ == false)
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        centerZ = Double.Parse(line);
                        // Moves past the Z value, so the radius search compares only the lines
                        // after it.
                        line = O.ReadLine();
                    }
                    else
                        centerZ = 0;
                    #endregion

                    #region Definir Radio
                    while (line != SIX.O(13454))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    radius = Double.Parse(line);
                    #endregion

                    #region Definir Tipo de Figura (completo o parcial)
                    line = O.ReadLine();
                    // The extrusion code SIX.O(13461) is optional. If the start angle code
                    // SIX.O(13468) comes first, extrusion stays 1 and the line is kept for the
                    // start angle search.
                    while (!(line == SIX.O(13461) || line == SIX.O(13468)))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (line == SIX.O(13468))
                    {
                        if (line == SIX.O(13119))
                            FN = true;
                    }
                    else if (line == SIX.O(13461))
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        extrusion = Double.Parse(line);
                        // An extrusion of 1 keeps CN, while any other value clears it. Only a
                        // value of 1 below produces geometry.
                        if (extrusion != 1)               //ARCO
                        {
                            CN = false;
                        }
                    }
                    #endregion

                    #region Definir Arco Inicio
                    // This search is already on SIX.O(13468) when no extrusion was read; otherwise
                    // it scans forward from the extrusion value.
                    while (line != SIX.O(13468))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    // Angles are in degrees, since CreateArcSegments converts them with pi/180.
                    startAngle = Double.Parse(line);
                    #endregion

                    #region Definir Arco Fin
                    line = O.ReadLine();
                    while (line != SIX.O(13475))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    endAngle = Double.Parse(line);
                    #endregion

                    importData = (from t in JN where t.Layer == layer where t.RodBlockName == SIX.O(1777) select t).SingleOrDefault();
                    #region Creación del Objeto del Arco
                    // An arc with an extrusion such as -1 adds nothing to either list, although UN
                    // has already been set to its layer.
                    if (extrusion == 1)
                    {
                        this.CreateArcSegments(centerX, centerY, centerZ, radius, startAngle, endAngle, layer, importData, background, AN, NN, EN);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The circle reader throws with the same SIX.O(13482) prefix, so the message does
                // not say which of the two failed.
                throw new System.ApplicationException(SIX.O(13482) + ex.Message);
            }
        }
        /// <summary>
        /// Reads a full circle the same way as an arc up to the radius, then looks for either an
        /// extrusion code or the next entity marker. FN is set when the SIX.O(13119) marker comes
        /// first, which tells the dispatcher that the next line is the following entity's kind. CN
        /// is cleared and no segments are made when the extrusion is not 1, and UN receives the
        /// layer.
        /// </summary>
        public void AN(StreamReader O, List<OEX> AN, List<OEX> NN, List<string> XN, ref bool FN, List<GSAImportData> JN, double EN, ref bool CN, ref string UN) //Circunferencias
        {
            try
            {
                #region Declaración de Variables
                string line;
                string layer;
                double centerX, centerY, centerZ, radius;
                double extrusion = 1;
                bool background = false;
                GSAImportData importData = null;
                // Reset at the start so a result from an earlier circle does not carry over.
                FN = false;
                bool noZ = false;
                #endregion

                line = O.ReadLine();
                while (line != SIX.O(13322))
                {
                    line = O.ReadLine();
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                }
                line = O.ReadLine();
                if (XN.Contains(line))
                {
                    #region Definir Nombre de la Capa
                    layer = line;
                    UN = line;
                    importData = (from t in JN where t.Layer == layer where t.Background where t.Electrode == 0 select t).SingleOrDefault();
                    if (importData != null)
                    {
                        background = true;                                       //Contorno
                    }
                    #endregion

                    #region Definir Coordenada X de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13329))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerX = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Y de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13336))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerY = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Z de Centro
                    line = O.ReadLine();
                    // Same optional-Z rule as the arc reader: the radius code ends the search
                    // early and is kept for the radius loop.
                    while (line != SIX.O(13350))
                    {
                        if (line == SIX.O(13454))
                        {
                            noZ = true;
                            break;
                        }
                        else
                            line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (noZ == false)
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        centerZ = Double.Parse(line);
                        line = O.ReadLine();
                    }
                    else
                        centerZ = 0;
                    #endregion

                    #region Definir Radio
                    while (line != SIX.O(13454))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    radius = Double.Parse(line);
                    #endregion

                    #region Definir Tipo de Figura (completo o parcial)
                    // This search begins on the radius value line itself. Meeting SIX.O(13119)
                    // first means the circle had no extrusion code and the next entity has begun;
                    // extrusion then stays 1 and the circle is still segmented.
                    while (!(line == SIX.O(13461) || line == SIX.O(13119)))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    if (line == SIX.O(13119))
                        FN = true;
                    else if (line == SIX.O(13461))
                    {
                        line = O.ReadLine();
                        line = VL.XN(line);
                        extrusion = Double.Parse(line);
                        if (extrusion != 1)               //ARCO
                        {
                            CN = false;
                        }
                    }
                    #endregion

                    importData = (from t in JN where t.Layer == layer where t.RodBlockName == SIX.O(1777) select t).SingleOrDefault();

                    #region Creación del Objeto del Camino
                    // Only an extrusion of exactly 1 produces chords; for example, -1 leaves both
                    // lists unchanged.
                    if (extrusion == 1)
                    {
                        this.CreateCircleSegments(centerX, centerY, centerZ, radius, layer, importData, background, AN, NN, EN);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13482) + ex.Message);
            }
        }

        /// <summary>
        /// Reads a 3D polyline. After the layer, the value of code SIX.O(13403) is parsed and
        /// discarded, and the SIX.O(13505) value gives the vertex count. Each vertex's X, Y and Z
        /// come from codes SIX.O(13343), SIX.O(13357) and SIX.O(13364). Segments join consecutive
        /// vertices, each end keeping its own Z, and no closing segment is added.
        /// </summary>
        public void O(StreamReader O, List<OEX> AN, List<OEX> NN, List<string> XN, List<GSAImportData> FN) //Polilineas 3D
        {
            try
            {
                #region Declaración de Variables
                string line;
                string layer;
                double[,] points;
                int count = 0, index;
                bool background = false;
                #endregion

                line = O.ReadLine();
                while (line != SIX.O(13322))
                {
                    line = O.ReadLine();
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                }
                line = O.ReadLine();
                if (XN.Contains(line))
                {
                    #region Definir Nombre de la Capa
                    layer = line;
                    if ((from t in FN where t.Layer == layer where t.Background where t.Electrode == 0 select t).SingleOrDefault() != null)
                    {
                        background = true;                                               //Contorno
                    }
                    #endregion

                    #region Numero de Vertices
                    line = O.ReadLine();
                    while (line != SIX.O(13403))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    // The result is discarded, but int.Parse still throws on a non-integer value,
                    // which ends the read through the catch.
                    int.Parse(line);
                    #endregion

                    #region Punto
                    line = O.ReadLine();
                    while (line != SIX.O(13505))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    count = int.Parse(line);
                    // Three columns per vertex for X, Y and Z; a count of 0 gives an empty array
                    // and no segments.
                    points = new double[count, 3];
                    for (int point = 0; point < count; point++)
                    {
                        line = O.ReadLine();
                        while (line != SIX.O(13343))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        points[point, 0] = Double.Parse(line);
                        line = O.ReadLine();
                        while (line != SIX.O(13357))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        points[point, 1] = Double.Parse(line);
                        line = O.ReadLine();
                        while (line != SIX.O(13364))
                        {
                            line = O.ReadLine();
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                        }
                        line = O.ReadLine();
                        line = VL.XN(line);
                        points[point, 2] = Double.Parse(line);
                    }
                    #endregion

                    GSAImportData importData = (from t in FN where t.Layer == layer where t.RodBlockName == SIX.O(1777) select t).SingleOrDefault();

                    for (index = 0; index < (count - 1); index++)
                    {
                        #region Creación del Objeto de Línea
                        OEX segment = new OEX();
                        // IDs here start at AN.Count + 1 with no offset added, unlike the line and
                        // 2D polyline readers.
                        segment.ID = (AN.Count) + 1;
                        segment.Layer = layer;
                        segment.Xs = points[index, 0];
                        segment.Ys = points[index, 1];
                        segment.Zs = points[index, 2];
                        segment.Xe = points[index + 1, 0];
                        segment.Ye = points[index + 1, 1];
                        segment.Ze = points[index + 1, 2];
                        if (background == false)
                            AN.Add(segment);
                        else
                            NN.Add(segment);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // The ellipse reader throws with the same SIX.O(13512) prefix, so the message does
                // not say which of the two failed.
                throw new System.ApplicationException(SIX.O(13512) + ex.Message);
            }
        }
        /// <summary>
        /// Reads an ellipse: its centre from SIX.O(13329), SIX.O(13336) and SIX.O(13350), the
        /// major-axis vector from SIX.O(13343) and SIX.O(13357), the axis ratio from SIX.O(13454),
        /// and its start and end parameters from SIX.O(13543) and SIX.O(13550). These are passed to
        /// CreateEllipseSegments. Unlike the arc and circle readers, the centre Z is required and
        /// no extrusion code is checked, so every ellipse on an imported layer produces segments.
        /// </summary>
        public void AN(StreamReader O, List<OEX> AN, List<OEX> NN, List<string> XN, List<GSAImportData> FN) //Elipses
        {
            try
            {
                #region Declaración de Variables
                string line;
                string layer;
                double centerX, centerY, centerZ, axisX, axisY, ratio, startParameter, endParameter;
                bool background = false;
                GSAImportData importData = null;
                #endregion

                line = O.ReadLine();
                while (line != SIX.O(13322))
                {
                    line = O.ReadLine();
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                }
                line = O.ReadLine();
                if (XN.Contains(line))
                {
                    #region Definir Nombre de la Capa
                    layer = line;
                    importData = (from t in FN where t.Layer == layer where t.Background where t.Electrode == 0 select t).SingleOrDefault();

                    if (importData != null)
                    {
                        background = true;
                        //Contorno
                    }
                    #endregion

                    #region Definir Coordenada X de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13329))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerX = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Y de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13336))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerY = Double.Parse(line);
                    #endregion

                    #region Definir Coordenada Z de Centro
                    line = O.ReadLine();
                    while (line != SIX.O(13350))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    centerZ = Double.Parse(line);
                    #endregion

                    #region Definir Eje Mayor X
                    line = O.ReadLine();
                    while (line != SIX.O(13343))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    axisX = Double.Parse(line);
                    #endregion

                    #region Definir Eje Mayor Y
                    line = O.ReadLine();
                    while (line != SIX.O(13357))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    axisY = Double.Parse(line);
                    #endregion

                    #region Z al Fin
                    line = O.ReadLine();
                    while (line != SIX.O(13364))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    // The axis Z is parsed and discarded, and all segments lie at the centre Z.
                    Double.Parse(line);
                    #endregion

                    #region Definir Relación de Ejes
                    line = O.ReadLine();
                    while (line != SIX.O(13454))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    // ratio scales the semi-major length to give the semi-minor one; for example,
                    // 0.5 on a semi-major length of 10 gives 5.
                    ratio = Double.Parse(line);
                    #endregion

                    #region Definir Parámetro de Inicio
                    line = O.ReadLine();
                    while (line != SIX.O(13543))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    // Parameters are in radians, since CreateEllipseSegments passes them straight
                    // to Math.Cos and Math.Sin.
                    startParameter = Double.Parse(line);
                    #endregion

                    #region Definir Parámetro de Fin
                    line = O.ReadLine();
                    while (line != SIX.O(13550))
                    {
                        line = O.ReadLine();
                        if (line == null)
                        {
                            VL.NN(SIX.O(13048));
                            break;
                        }
                    }
                    line = O.ReadLine();
                    line = VL.XN(line);
                    endParameter = Double.Parse(line);
                    #endregion

                    importData = (from t in FN where t.Layer == layer where t.RodBlockName == SIX.O(1777) select t).SingleOrDefault();

                    #region Creación del Objeto de Línea
                    this.CreateEllipseSegments(centerX, centerY, centerZ, axisX, axisY, startParameter, endParameter, ratio, layer, importData, background, AN, NN);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13512) + ex.Message);
            }
        }

        //AutoCAD2000
        public void O(StreamReader O, CadImportData AN, List<GSAImportData> NN, ref bool XN) //Leer Figuras AutoCAD2000
        {
            #region Declaración de Variables
            // xValue, yValue and zValue are declared outside the try so the catch can report
            // whatever was read before a failure. An entity that fails before its insertion point
            // is read reports them as empty strings.
            string xValue = "", yValue = "", zValue = "", line;
            #endregion
            try
            {
                // Each pass reads one entity, starting just after its kind line; the loop ends at
                // SIX.O(13106) or on a return.
                line = O.ReadLine();
                while (line != SIX.O(13106))
                {
                    // An entity whose layer is not among NN's layers ends the call at once. XN is
                    // left unchanged, so the dispatcher breaks and rescans.
                    line = this.ReadValue(O, SIX.O(13322));
                    if (!(from y in NN select y.Layer).Distinct().ToList().Contains(line))
                        return;

                    double real = 0;
                    double imaginary = 0;
                    String layer = line;
                    // The block name decides the path: a name containing SIX.O(13557) has
                    // attributes read below, and any other name becomes a plain WEX record.
                    String blockName = this.ReadValue(O, SIX.O(13257));

                    #region Esquema para detectar los tipos de figura
                    if (blockName.Contains(SIX.O(13557)))
                    {
                        #region Tag - Archivo XLV
                        // The insertion point is read in both paths, only as strings, and none of
                        // the records stores it.
                        xValue = this.ReadNumber(O, SIX.O(13329));
                        yValue = this.ReadNumber(O, SIX.O(13336));
                        zValue = this.ReadNumber(O, SIX.O(13350));
                        // If a SIX.O(13119) line comes before a SIX.O(13560) code, XN is set for
                        // the dispatcher and the block is stored as a WEX record. The flagged
                        // ReadValue also drops the two lines after any SIX.O(13772) it passes.
                        line = this.ReadValue(O, SIX.O(13560), ref XN);
                        if (XN == true)
                        {
                            WEX blockRod = new WEX();
                            // Numbered from the current BlockRod count, so 2 existing records give
                            // ID 3.
                            blockRod.ID = AN.BlockRod.Count + 1;
                            blockRod.Layer = layer;
                            blockRod.Name = blockName;
                            AN.BlockRod.Add(blockRod);
                            return;
                        }
                        else
                        {
                            // The first attribute's value, with every SIX.O(6567) removed, is kept
                            // in value; for most tags it becomes the real part of a complex
                            // number.
                            String value = this.ReadNumber(O, SIX.O(13573));
                            value = value.Replace(SIX.O(6567), "");

                            // The next SIX.O(13257) value is the tag that selects the record kind;
                            // a tag matching none of the branches falls through and the loop reads
                            // on.
                            line = this.ReadValue(O, SIX.O(13257));
                            #region ZL
                            if (line == SIX.O(13580))
                            {
                                YEX blockZl = new YEX();
                                blockZl.Layer = layer;
                                // The real part comes from the first attribute and the imaginary
                                // part from the next attribute's value, both cleaned the same way.
                                // Double.Parse throws if either is not a number.
                                real = Double.Parse(value);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockZl.Zl = new Complex(real, imaginary);

                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                // The third attribute chooses Ends: SIX.O(13598) is kept as is,
                                // and any other text, including SIX.O(13595), gives SIX.O(13595).
                                if (line == SIX.O(13595))
                                    blockZl.Ends = SIX.O(13595);
                                else if (line == SIX.O(13598))
                                    blockZl.Ends = SIX.O(13598);
                                else
                                    blockZl.Ends = SIX.O(13595);

                                // Each recognised tag adds exactly one record and returns, so the
                                // dispatcher's nextEntity stays false and it goes back to scanning
                                // for the next marker.
                                AN.BlockZl.Add(blockZl);
                                return;
                            }
                            #endregion
                            #region ZT
                            else if (line == SIX.O(13601))
                            {
                                HEX blockZt = new HEX();
                                blockZt.Layer = layer;
                                // Same three-attribute layout as the previous tag, filling Zt and
                                // Ends.
                                real = Double.Parse(value);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockZt.Zt = new Complex(real, imaginary);

                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                if (line == SIX.O(13595))
                                    blockZt.Ends = SIX.O(13595);
                                else if (line == SIX.O(13598))
                                    blockZt.Ends = SIX.O(13598);
                                else
                                    blockZt.Ends = SIX.O(13595);

                                AN.BlockZt.Add(blockZt);
                                return;
                            }
                            #endregion
                            #region REF
                            else if (line == SIX.O(13616))
                            {
                                KEX blockRef = new KEX();//REF
                                blockRef.Layer = layer;

                                // The REF attribute's own text, in value, is the ends option. Any
                                // text other than the two options gives the first option.
                                if (value == SIX.O(13595))
                                    blockRef.Ends = SIX.O(13595);
                                else if (value == SIX.O(13598))
                                    blockRef.Ends = SIX.O(13598);
                                else
                                    blockRef.Ends = SIX.O(13595);

                                AN.BlockRef.Add(blockRef);
                                return;
                            }
                            #endregion
                            #region J
                            else if (line == SIX.O(13633))
                            {
                                MEX blockJ = new MEX();
                                blockJ.Layer = layer;
                                // Same three-attribute layout again, filling J and Ends.
                                real = Double.Parse(value);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockJ.J = new Complex(real, imaginary);

                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                if (line == SIX.O(13595))
                                    blockJ.Ends = SIX.O(13595);
                                else if (line == SIX.O(13598))
                                    blockJ.Ends = SIX.O(13598);
                                else
                                    blockJ.Ends = SIX.O(13595);

                                AN.BlockJ.Add(blockJ);
                                return;
                            }
                            #endregion
                            #region Emf
                            else if (line == SIX.O(13646))
                            {
                                TEX blockEmf = new TEX();
                                blockEmf.Layer = layer;
                                // Same three-attribute layout again, filling Emf and Ends.
                                real = Double.Parse(value);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockEmf.Emf = new Complex(real, imaginary);

                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                if (line == SIX.O(13595))
                                    blockEmf.Ends = SIX.O(13595);
                                else if (line == SIX.O(13598))
                                    blockEmf.Ends = SIX.O(13598);
                                else
                                    blockEmf.Ends = SIX.O(13595);

                                AN.BlockEmf.Add(blockEmf);
                                return;
                            }
                            #endregion
                            #region a
                            else if (line == SIX.O(13663))
                            {
                                DEX blockA = new DEX();
                                blockA.Layer = layer;
                                // This tag carries a single real number taken from the first
                                // attribute, and no further attributes are read.
                                real = Double.Parse(value);
                                blockA.A = real;

                                AN.Block_a.Add(blockA);
                                return;
                            }
                            #endregion
                            #region R
                            else if (line == SIX.O(13672))
                            {
                                ACX blockVI = new ACX();
                                blockVI.Layer = layer;
                                // Five more attributes follow the first one. value and the next
                                // attribute give V, the two after that give J, and the last two
                                // give I, each read as real part then imaginary part.
                                real = Double.Parse(value);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockVI.V = new Complex(real, imaginary);

                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                real = Double.Parse(line);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockVI.J = new Complex(real, imaginary);

                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                real = Double.Parse(line);
                                line = this.ReadValue(O, SIX.O(13560));
                                line = this.ReadAttributeValue(O);
                                line = line.Replace(SIX.O(6567), "");
                                imaginary = Double.Parse(line);
                                blockVI.I = new Complex(real, imaginary);

                                AN.BlockVI.Add(blockVI);
                                return;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    else
                    {
                        // Blocks without attributes become WEX records, numbered from the current
                        // BlockRod count; for example, 3 records already present give ID 4.
                        xValue = this.ReadNumber(O, SIX.O(13329));
                        yValue = this.ReadNumber(O, SIX.O(13336));
                        zValue = this.ReadNumber(O, SIX.O(13350));
                        WEX blockRod = new WEX();

                        blockRod.ID = AN.BlockRod.Count + 1;
                        blockRod.Layer = layer;
                        blockRod.Name = blockName;
                        AN.BlockRod.Add(blockRod);
                        return;
                    }
                    #endregion

                    // Reached only when the tag matched none of the kinds above; the loop then
                    // reads on and searches for another layer code.
                    line = O.ReadLine();
                }
            }
            catch (Exception ex)
            {
                // The message adds the insertion coordinates read so far, each after its own SIX.O
                // string.
                throw new System.ApplicationException(SIX.O(13685) + ex.Message + SIX.O(13712) + xValue + SIX.O(13721) + yValue + SIX.O(13732) + zValue);
            }
        }
        /// <summary>
        /// Appends to XN, without repeats, the block names of entities on layer AN whose names do
        /// not contain SIX.O(13557). Only the first SIX.O(13089) section is examined: sectionEnd
        /// becomes true at its SIX.O(13106) and stays true, so later sections are read past until
        /// SIX.O(13041).
        /// </summary>
        public void O(StreamReader O, string AN, SortedList<string, string> NN, List<string> XN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                bool sectionEnd;
                #endregion

                line = O.ReadLine();
                // If the first line is SIX.O(13041), sectionEnd starts true and the for loop does
                // not run at all.
                sectionEnd = line == SIX.O(13041);
                for (; line != SIX.O(13041); line = O.ReadLine())
                {
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                    if (line == SIX.O(13089))
                    {
                        // Runs only while sectionEnd is false, so once the first section has
                        // ended, a later SIX.O(13089) line is just passed over.
                        while (!sectionEnd)
                        {
                            line = O.ReadLine();
                            sectionEnd = line == SIX.O(13106);

                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                            if (line == SIX.O(13156))
                            {
                                line = this.ReadValue(O, SIX.O(13322));

                                // The layer must match exactly, including case, since string ==
                                // compares ordinally.
                                if (line == AN)
                                {
                                    line = this.ReadValue(O, SIX.O(13257));

                                    // Names containing SIX.O(13557) are left out, the same split
                                    // the block reader uses to send such names down its attribute
                                    // path.
                                    if (!line.Contains(SIX.O(13557)))
                                    {
                                        // Names already in XN, including any the caller put there,
                                        // are not added again.
                                        if (!XN.Contains(line))
                                        {
                                            XN.Add(line);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The other block-name collector uses the same SIX.O(13743) prefix, so the message
                // does not say which of the two failed.
                throw new System.ApplicationException(SIX.O(13743) + ex.Message);
            }
        }

        /// <summary>
        /// Reads lines until one equals code and returns the line after it. While searching, it
        /// consumes the two lines after a SIX.O(13772) line without checking them. A SIX.O(13119)
        /// line sets entityEnded and is returned as is, so the caller gets the marker instead of a
        /// value. The first line read is compared only with code, and end of stream returns an
        /// empty string.
        /// </summary>
        private string ReadValue(StreamReader reader, string code, ref bool entityEnded)
        {
            string line = reader.ReadLine();
            while (line != code)
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    return "";
                }
                if (line == SIX.O(13772))
                {
                    reader.ReadLine();
                    reader.ReadLine();
                }
                if (line == SIX.O(13119))
                {
                    entityEnded = true;
                    return line;
                }
            }
            line = reader.ReadLine();
            return line;
        }
        /// <summary>
        /// Returns the line after the first line equal to code, or an empty string if the stream
        /// ends first. No entity marker stops the search, so it can run into following entities.
        /// </summary>
        private string ReadValue(StreamReader reader, string code)
        {
            string line = reader.ReadLine();
            while (line != code)
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    return "";
                }
            }
            line = reader.ReadLine();
            return line;
        }
        /// <summary>
        /// Like the plain ReadValue, but the found value passes through VL.XN before it is
        /// returned; the empty string at end of stream is returned without that call.
        /// </summary>
        private string ReadNumber(StreamReader reader, string code)
        {
            string line = reader.ReadLine();
            while (line != code)
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    return "";
                }
            }
            line = reader.ReadLine();
            line = VL.XN(line);
            return line;
        }
        /// <summary>
        /// Combines the marker stop of the flagged ReadValue with the VL.XN step of ReadNumber,
        /// without the SIX.O(13772) skip.
        /// </summary>
        private string ReadNumber(StreamReader reader, string code, ref bool entityEnded)
        {
            string line = reader.ReadLine();
            while (line != code)
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    return "";
                }
                if (line == SIX.O(13119))
                {
                    entityEnded = true;
                    return line;
                }
            }
            line = reader.ReadLine();
            line = VL.XN(line);
            return line;
        }
        /// <summary>
        /// Returns the line after code, as ReadValue does, and sets markerFound if a SIX.O(13779)
        /// line is passed on the way; the search does not stop there. markerFound is never cleared,
        /// so the caller must start it false.
        /// </summary>
        private string ReadValueDetectingMarker(StreamReader reader, string code, ref bool markerFound)
        {
            string line = reader.ReadLine();
            while (line != code)
            {
                line = reader.ReadLine();
                if (line == SIX.O(13779))
                {
                    markerFound = true;
                }
                if (line == null)
                {
                    return "";
                }
            }
            line = reader.ReadLine();
            return line;
        }
        /// <summary>
        /// Reads the value after the next SIX.O(13573) code, then reads and drops one more line,
        /// and returns the value passed through VL.XN.
        /// </summary>
        private string ReadAttributeValue(StreamReader reader)
        {
            string value = this.ReadValue(reader, SIX.O(13573));
            reader.ReadLine();
            return VL.XN(value);
        }

        /// <summary>
        /// Collects layer names into AN as plain strings, using the same table layout as the NCX
        /// reader but reading no colours. It keeps scanning to SIX.O(13041), so every matching
        /// table adds its names, and repeats are kept.
        /// </summary>
        public void O(StreamReader O, List<string> AN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                #endregion

                line = O.ReadLine();
                while (line != SIX.O(13041))
                {
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                    if (line == SIX.O(13246))
                    {
                        while (line != SIX.O(13282))
                        {
                            if (line == SIX.O(13257))
                            {
                                line = O.ReadLine();
                                if (line == SIX.O(13264))
                                {
                                    // Every SIX.O(13257) code inside the table adds the line after
                                    // it, so a table with three such codes adds three names.
                                    while (line != SIX.O(13282) && line != SIX.O(13041))
                                    {
                                        line = O.ReadLine();
                                        if (line == SIX.O(13257))
                                        {
                                            line = O.ReadLine();
                                            AN.Add(line);
                                        }
                                    }
                                    if (line == SIX.O(13282))
                                    {
                                        break;
                                    }
                                }
                            }
                            else line = O.ReadLine(); //leemos la siguiente linea
                        }
                    }
                    else line = O.ReadLine();
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13295) + ex.Message);
            }
        }
        /// <summary>
        /// Same walk as the other block-name collector but without the repeat check, so XN gets one
        /// name per matching entity. Three entities on layer AN that use the same block add that
        /// name three times.
        /// </summary>
        public void AN(StreamReader O, string AN, SortedList<string, string> NN, List<string> XN)
        {
            try
            {
                #region Declaración de Variables
                string line;
                bool sectionEnd;
                #endregion

                line = O.ReadLine();
                sectionEnd = line == SIX.O(13041);
                for (; line != SIX.O(13041); line = O.ReadLine())
                {
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                    if (line == SIX.O(13089))
                    {
                        while (!sectionEnd)
                        {
                            line = O.ReadLine();
                            sectionEnd = line == SIX.O(13106);
                            if (line == null)
                            {
                                VL.NN(SIX.O(13048));
                                break;
                            }
                            if (line == SIX.O(13156))
                            {
                                line = this.ReadValue(O, SIX.O(13322));
                                if (line == AN)
                                {
                                    line = this.ReadValue(O, SIX.O(13257));
                                    if (!line.Contains(SIX.O(13557)))
                                    {
                                        XN.Add(line);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13743) + ex.Message);
            }
        }
        /// <summary>
        /// Builds a name/value list from entries that follow SIX.O(13786) lines. The name is the
        /// line after the SIX.O(13811) value line, two lines past the code. A name containing
        /// SIX.O(13557) takes its value from the second line after a later SIX.O(13852), and any
        /// other name is its own value. SortedList keeps the names sorted and throws on a repeated
        /// name, which the catch turns into an ApplicationException.
        /// </summary>
        public SortedList<string, string> agi(StreamReader O)
        {

            // Returned as is when the stream ends in the middle of an entry, so the caller still
            // gets every entry added before that point.
            SortedList<string, string> result = new SortedList<string, string>();
            string line, name, value;
            bool found = false;
            bool done = true;
            try
            {
                // The first line is tested only against SIX.O(13041); the SIX.O(13786) test
                // applies only to lines read after it.
                line = O.ReadLine();
                found = line == SIX.O(13041);
                while (line != SIX.O(13041))
                {
                    if (line == null)
                    {
                        VL.NN(SIX.O(13048));
                        break;
                    }
                    line = O.ReadLine();
                    if (line == SIX.O(13786))
                    {
                        // done keeps its value between passes. It starts true, so a plain name
                        // ends the loop after one entry. After a pass that stopped on another
                        // SIX.O(13786), done stays false and the loop reads further entries until
                        // a pass reaches SIX.O(13852).
                        do
                        {
                            line = this.ReadValue(O, SIX.O(13811));
                            if (line == null)
                            { return result; }
                            name = O.ReadLine();
                            if (name == null)
                            { return result; }
                            value = name;
                            if (name.Contains(SIX.O(13557)))
                            {
                                done = false;
                                found = false;

                                // If neither marker appears before the end of the stream, the
                                // entries read so far are returned.
                                while (!found)
                                {
                                    line = O.ReadLine();
                                    if (line == null)
                                    { return result; }
                                    // Another SIX.O(13786) before any SIX.O(13852) leaves the
                                    // value equal to the name and keeps the loop going for the
                                    // next entry.
                                    if (line == SIX.O(13786))
                                    {
                                        found = true;
                                        done = false;
                                    }
                                    // On SIX.O(13852) one line is skipped and the line after it
                                    // becomes the value, which ends the loop after this entry.
                                    if (line == SIX.O(13852))
                                    {
                                        line = O.ReadLine();
                                        value = O.ReadLine();
                                        found = true;
                                        done = true;
                                    }
                                }
                            }
                            result.Add(name, value);
                        } while (done == false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13901) + ex.Message);
            }
            return result;
        }

        #endregion

        #region Creación de Objetos
        /// <summary>
        /// Splits an arc given in degrees into straight chords at height centerZ and adds them to
        /// lines or, for background, to backLines. The chord count comes from GetSegmentCount,
        /// using the rounded sweep and a factor chosen from radius over elementSize; larger ratios
        /// get larger factors. Coordinates are rounded to 4 decimals.
        /// </summary>
        private void CreateArcSegments(double centerX, double centerY, double centerZ, double radius, double startAngle, double endAngle, string layer, GSAImportData importData, bool background, List<OEX> lines, List<OEX> backLines, double elementSize)
        {
            try
            {
                #region Variables Locales
                double startX = 0, startY = 0, endX = 0, endY = 0, step = 0;
                int count = 1;
                double sweep = 0;
                #endregion

                // An end angle of 0 is first set to 360 and then folded back to 0 by the next
                // step, so start 90 and end 0 give a sweep of 360 - 90 = 270.
                if (endAngle == 0)                //ARCOS Y CIRCUNFERENCIAS - ENTITY HGDIMENSION - ERROR GIRO ARCO
                {
                    endAngle = 360;
                }
                // Angles above 180 are shifted down by 360 into (-180, 180]. For example, start
                // 200 and end 30 become -160 and 30, giving a sweep of 190.
                if (startAngle > 180) { startAngle = startAngle - 360; }
                if (endAngle > 180) { endAngle = endAngle - 360; }
                // When the start lies past the end, the arc wraps through 0: start 30 and end 200
                // become 30 and -160, and the sweep is 360 - 190 = 170.
                if (startAngle > endAngle)
                {
                    sweep = 360 - Math.Abs(endAngle - startAngle);
                    if (endAngle > 180) { endAngle = endAngle + 360; }
                }
                else
                    sweep = Math.Abs((endAngle - startAngle));
                // The sweep is rounded to whole degrees before it is banded, so a value such as
                // 9.6 falls into the 10 to 30 band. The step uses the exact sweep.
                double exactSweep = sweep;
                sweep = Math.Round(sweep, 0);
                // Radius 10 with elementSize 1 gives a ratio of 10, which is not above 10, so the
                // factor is 4. A 270 degree sweep then gives Math.Ceiling(2.9 * 4) = 12 chords of
                // 22.5 degrees. An elementSize of 0 makes the ratio infinite for a positive
                // radius, which picks 45.
                if ((radius / elementSize) > 88)
                {
                    count = this.GetSegmentCount(sweep, 45);
                }
                else if ((radius / elementSize) > 70)
                {
                    count = this.GetSegmentCount(sweep, 38);
                }
                else if ((radius / elementSize) > 55)
                {
                    count = this.GetSegmentCount(sweep, 30);
                }
                else if ((radius / elementSize) > 40)
                {
                    count = this.GetSegmentCount(sweep, 22);
                }
                else if ((radius / elementSize) > 30)
                {
                    count = this.GetSegmentCount(sweep, 15);
                }
                else if ((radius / elementSize) > 23)
                {
                    count = this.GetSegmentCount(sweep, 11);
                }
                else if ((radius / elementSize) > 15)
                {
                    count = this.GetSegmentCount(sweep, 7);
                }
                else if ((radius / elementSize) > 10)
                {
                    count = this.GetSegmentCount(sweep, 5);
                }
                else if ((radius / elementSize) > 5)
                {
                    count = this.GetSegmentCount(sweep, 4);
                }
                else if ((radius / elementSize) > 3)
                {
                    count = this.GetSegmentCount(sweep, 3);
                }
                else if ((radius / elementSize) > 2)
                {
                    count = this.GetSegmentCount(sweep, 2);
                }
                else if ((radius / elementSize) > 1.5)
                {
                    count = this.GetSegmentCount(sweep, 1);
                }
                else
                {
                    // Ratios of 1.5 and below, and the NaN from 0 / 0, use 0.8, so a 360 degree
                    // sweep gives Math.Ceiling(2.32) = 3 chords.
                    count = this.GetSegmentCount(sweep, .8);
                }
                // Every chord spans the same angle. Equal start and end angles give a sweep and
                // step of 0, so each chord starts and ends at the same point.
                step = (exactSweep / count);
                #region cálculo Puntualizar Circunf
                for (int index = 0; index < count; index++)
                {
                    // Chord i ends and chord i + 1 starts at the same angle, startAngle + (i + 1)
                    // * step, so neighbouring chords share their joining point exactly.
                    startX = centerX + radius * Math.Cos(((startAngle + index * step) * (Math.PI / 180)));
                    startY = centerY + radius * Math.Sin(((startAngle + index * step) * (Math.PI / 180)));
                    endX = centerX + radius * Math.Cos(((startAngle + (index + 1) * step) * (Math.PI / 180)));
                    endY = centerY + radius * Math.Sin(((startAngle + (index + 1) * step) * (Math.PI / 180)));
                    #region Creacion del Objeto Arco
                    OEX segment = new OEX();
                    // IDs follow the count of lines even for chords added to backLines.
                    segment.ID = lines.Count + 1;
                    segment.Layer = layer;
                    segment.Xs = Math.Round(startX, 4);
                    segment.Ys = Math.Round(startY, 4);
                    segment.Zs = Math.Round(centerZ, 4);
                    segment.Xe = Math.Round(endX, 4);
                    segment.Ye = Math.Round(endY, 4);
                    segment.Ze = Math.Round(centerZ, 4);
                    if (background == false) lines.Add(segment);
                    else backLines.Add(segment);
                    #endregion

                }
                #endregion
            }
            catch (Exception ex)
            {
                // The circle and ellipse builders throw with the same SIX.O(13938) prefix, so the
                // message does not say which builder failed.
                throw new System.ApplicationException(SIX.O(13938) + ex.Message);
            }
        }
        /// <summary>
        /// Splits a full circle into count equal chords at height centerZ. count comes from XEX.AN
        /// given the radius, elementSize and 360. Each chord's ends are the Start and End of the
        /// JLX that XEX.O returns for the step and chord index, rounded to 4 decimals.
        /// </summary>
        private void CreateCircleSegments(double centerX, double centerY, double centerZ, double radius, string layer, GSAImportData importData, bool background, List<OEX> lines, List<OEX> backLines, double elementSize)
        {
            try
            {
                #region Variables Locales
                double fullAngle = 360, step = 0;
                int count;
                JLX arc = new JLX();
                #endregion

                count = XEX.AN(radius, elementSize, 360);
                // A count of 12 gives a 30 degree step; a count of 0 makes the step infinite, and
                // the loop then adds nothing.
                step = fullAngle / count;
                #region cálculo Puntualizar Circunf
                for (int index = 0; index < count; index++)
                {
                    arc = XEX.O(centerX, centerY, centerZ, radius, step, 0, index);
                    #region Creacion del Objeto Circunf
                    OEX segment = new OEX();
                    segment.ID = lines.Count + 1;
                    segment.Layer = layer;
                    segment.Xs = Math.Round(arc.Start.X, 4);
                    segment.Ys = Math.Round(arc.Start.Y, 4);
                    segment.Zs = Math.Round(centerZ, 4);
                    segment.Xe = Math.Round(arc.End.X, 4);
                    segment.Ye = Math.Round(arc.End.Y, 4);
                    segment.Ze = Math.Round(centerZ, 4);
                    if (background == false) lines.Add(segment);
                    else backLines.Add(segment);
                    #endregion

                }
                #endregion
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13938) + ex.Message);
            }
        }
        /// <summary>
        /// Splits an elliptic arc into straight chords. Points are taken on an axis-aligned ellipse
        /// with semi-axes semiMajor and semiMinor at evenly spaced parameters, then rotated by the
        /// major-axis angle and moved to the centre. All points lie at height centerZ and are
        /// rounded to 4 decimals.
        /// </summary>
        private void CreateEllipseSegments(double centerX, double centerY, double centerZ, double axisX, double axisY, double startParameter, double endParameter, double ratio, string layer, GSAImportData importData, bool background, List<OEX> lines, List<OEX> backLines)
        {
            try
            {
                #region Variables Locales
                double startU = 0, startV = 0, endU = 0, endV = 0, startX = 0, startY = 0, endX = 0, endY = 0, semiMajor = 0, semiMinor = 0, rotation = 0, step = 0;
                int count = 1;
                double sweep = 0;
                #endregion
                // The major-axis vector's length is the semi-major length, so an axis of (3, 4)
                // gives 5, and a ratio of 0.6 then gives a semi-minor length of 3.
                semiMajor = Math.Sqrt(Math.Pow(axisX, 2) + Math.Pow(axisY, 2));
                semiMinor = semiMajor * ratio;
                // Atan only returns values in (-pi/2, pi/2), so pi is added when axisX is
                // negative to point the axis the right way. If axisX is 0, axisY/axisX becomes an
                // infinity and Atan already gives the quarter turn.
                rotation = Math.Atan(axisY / axisX);
                if (axisX < 0)
                {
                    rotation = rotation + Math.PI;
                }
                // The sweep runs forward from startParameter, so an end parameter below the start
                // wraps through zero.
                sweep = endParameter - startParameter;
                if (sweep < 0) sweep = sweep + 2 * Math.PI;
                //Número de puntos para dibujar

                if (sweep >= 0 && sweep < 90 * (Math.PI / 180))
                    count = 5;
                else if (sweep >= 90 * (Math.PI / 180) && sweep < 180 * (Math.PI / 180))
                    count = 10;
                else if (sweep >= 180 * (Math.PI / 180) && sweep < 270 * (Math.PI / 180))
                    count = 15;
                else
                    count = 20;

                // A sweep under 90 degrees gives 5 chords, under 180 gives 10, under 270 gives 15
                // and anything else 20. A half ellipse (sweep pi) therefore gets 15 chords of 12
                // degrees, and a full one (sweep 2 pi) gets 20 chords of 18 degrees.
                step = sweep / count;
                #region cálculo Puntualizar
                for (int index = 0; index < count; index++)
                {
                    // Points on the unrotated ellipse: u runs along the major axis and v along the
                    // minor, at parameter startParameter + index * step, so parameter 0 gives
                    // (semiMajor, 0).
                    startU = semiMajor * Math.Cos(startParameter + index * step);
                    startV = semiMinor * Math.Sin(startParameter + index * step);
                    endU = semiMajor * Math.Cos(startParameter + (index + 1) * step);
                    endV = semiMinor * Math.Sin(startParameter + (index + 1) * step);
                    #region Matriz de Rotacion
                    // A 2D rotation of (u, v) by rotation, followed by translation to the centre;
                    // with rotation pi/2 the point (5, 0) maps to (0, 5) before the centre is
                    // added.
                    startX = centerX + ((startU * Math.Cos(rotation)) - (startV * Math.Sin(rotation)));
                    startY = centerY + ((startU * Math.Sin(rotation)) + (startV * Math.Cos(rotation)));
                    endX = centerX + ((endU * Math.Cos(rotation)) - (endV * Math.Sin(rotation)));
                    endY = centerY + ((endU * Math.Sin(rotation)) + (endV * Math.Cos(rotation)));
                    #endregion

                    #region Creacion del Objeto Arco
                    OEX segment = new OEX();
                    segment.ID = lines.Count + 1;
                    segment.Layer = layer;
                    segment.Xs = Math.Round(startX, 4);
                    segment.Ys = Math.Round(startY, 4);
                    segment.Zs = Math.Round(centerZ, 4);
                    segment.Xe = Math.Round(endX, 4);
                    segment.Ye = Math.Round(endY, 4);
                    segment.Ze = Math.Round(centerZ, 4);
                    if (background == false) lines.Add(segment);
                    else backLines.Add(segment);
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw new System.ApplicationException(SIX.O(13938) + ex.Message);
            }
        }
        /// <summary>
        /// Maps a sweep in degrees to a chord count: each band's coefficient is multiplied by
        /// factor and rounded up, so every band gives at least 1 for a positive factor. Bands
        /// include their lower bound, so exactly 90 uses 1.65 rather than 0.76. Angles of 270 and
        /// above, and negative angles, fall to the last coefficient, 2.9. For example, 45 degrees
        /// with factor 22 gives Math.Ceiling(11) = 11.
        /// </summary>
        private int GetSegmentCount(double angle, double factor)
        {
            int count = 0;
            if (0 <= angle && angle < 10)
                count = (int)Math.Ceiling(0.07 * factor);

            else if (10 <= angle && angle < 30)
                count = (int)Math.Ceiling(0.26 * factor);

            else if (30 <= angle && angle < 60)
                count = (int)Math.Ceiling(0.5 * factor);

            else if (60 <= angle && angle < 90)
                count = (int)Math.Ceiling(0.76 * factor);

            else if (90 <= angle && angle < 180)
                count = (int)Math.Ceiling(1.65 * factor);

            else if (180 <= angle && angle < 270)
                count = (int)Math.Ceiling(2.1 * factor);

            else count = (int)(Math.Ceiling(2.9 * factor));
            return count;
        }
        #endregion
    }
}
