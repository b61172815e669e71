/*
 * Reads a comma-separated model file into this importer's shared state: units, frequency, soil
 * layers, soil measurements, conductor segments, energization sources, conductor materials and
 * coatings. O picks a module from the upper-cased path, seeds two built-in materials and two
 * built-in coatings, then scans the file line by line. The first field of each line selects a
 * block, and blockType remembers the block now open so that list resets and measurement parsing
 * depend on what came before. A final pass gives each segment a conductor property, reusing one
 * from Network.CondProperties when SearchProperty or the description finds a match. Errors come
 * back as a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace A
{
    #region Type Definitions

    // Model type definitions...

    public class ModelImporter
    {
        /// <summary>
        /// Starts as QVX.XN and is changed only by a unit line. At the end of O it decides whether
        /// radii and thicknesses go through ImperialConversion.NN.
        /// </summary>
        private QVX unit = QVX.XN;
        /// <summary>
        /// Holds the parsed segments and the conductor properties built from them. O does not reset
        /// it at the start, so a second call on the same instance keeps earlier properties unless a
        /// segment block clears the conductors.
        /// </summary>
        private OVX network = new OVX();
        private SoilModel soilModel = new SoilModel();
        private DVX soilMeasures = new DVX();
        private List<RVX> energization = new List<RVX>();
        private List<UVX> conductorMat = new List<UVX>();
        private List<CVX> coatings = new List<CVX>();
        private List<IVX> modules = new List<IVX>();
        private double frequency;
        /// <summary>
        /// Records the kind of block read last. It is a field, so it keeps its value from one call
        /// of O to the next. Segment and source lines use a change in blockType to clear their
        /// lists. The soil measurement lines move it between VVX.O and VVX.FN.
        /// </summary>
        private VVX blockType;
        /// <summary>
        /// Set from the path in O. If no pattern matches, it keeps its earlier value, including the
        /// one left by a previous call. Nearly every block branches on it.
        /// </summary>
        private IVX module;
        public ModelImporter() { }

        // Variable units...
        public QVX Unit { get { return unit; } set { unit = value; } }
        // Circuit network...
        public OVX Network { get { return network; } set { network = value; } }
        // Soil model...
        public SoilModel SoilModel { get { return soilModel; } set { soilModel = value; } }
        // Soil measures...
        public DVX SoilMeasures { get { return soilMeasures; } set { soilMeasures = value; } }
        // Sources of energization...
        public List<RVX> Energization { get { return energization; } set { energization = value; } }
        // Conductor materials...
        public List<UVX> ConductorMat { get { return conductorMat; } set { conductorMat = value; } }
        // Coatings...
        public List<CVX> Coatings { get { return coatings; } set { coatings = value; } }
        // Software modules...
        public List<IVX> Modules { get { return modules; } set { modules = value; } }
        // Simulation frequency...
        public double Frequency { get { return frequency; } set { frequency = value; } }
        // Import of the model file...
        public List<String> O(String path)
        {
            // Create list of errors...
            List<string> errors = new List<string>();
            // Read the lines of the file...
            List<String> lines = new List<String>(File.ReadAllLines(path));
            // Initialization...
            int conductorId = 0, layerId = 0; int measureId = 0; int connection, conductor, coat, sourceBus;
            // Material and coating Ids start at -1. The two built-ins therefore get Ids -1 and 0,
            // and the first material or coating read from the file gets Id 1. Segments refer to
            // these Ids through Conductor and Coat.
            int materialId = -1, coatingId = -1, sourceId = 0;
            // lineIndex is declared outside the try so the catch can report it. electrode is only
            // raised by the marker lines of AN files, and AN segments copy its current value.
            int lineIndex = 0, electrode = 0;
            // This is the shared out target for every float.TryParse below. Each parse reads it
            // straight after the call, so no value carries over between fields.
            float number = 0;
            // Holds the text of the most recent tag line. Every segment and every AN source read
            // afterwards copies it, until another tag line replaces it.
            String tag = "";
            // Preview the software module used...
            if (path.ToUpper().Contains(SIX.O(18847)))
                module = IVX.NN;
            else if (path.ToUpper().Contains(SIX.O(18854)))
                module = IVX.XN;
            else if (path.ToUpper().Contains(SIX.O(18861)))
                module = IVX.AN;
            else if (path.ToUpper().Contains(SIX.O(18868)))
                module = IVX.FN;
            // Add software module defining problem model...
            Modules.Add(module);
            // Add default conductor materials...
            ConductorMat.Clear();
            // The first built-in material has Id -1 and relative resistivity 1E10. It is added
            // after ConductorMat.Clear(), so materials from an earlier import are gone.
            UVX defaultMaterial = new UVX()
            {
                Id = materialId++,
                RelResistivity = 1E10,
                RelPermeability = 1,
                InternalRadius = 0,
                Name = SIX.O(18875)
            };
            ConductorMat.Add(defaultMaterial);
            // The second built-in material has Id 0 and relative resistivity 1.
            defaultMaterial = new UVX()
            {
                Id = materialId++,
                RelResistivity = 1,
                RelPermeability = 1,
                InternalRadius = 0,
                Name = SIX.O(18898)
            };
            ConductorMat.Add(defaultMaterial);
            // Add default coatings...
            Coatings.Clear();
            // The first built-in coating has Id -1 and thickness 0.001. The property pass
            // multiplies that by 1000, so a segment with Coat = -1 gets coatingThickness 1.
            CVX defaultCoating = new CVX()
            {
                Id = coatingId++,
                RelResistivity = 1E10,
                RelPermittivity = 1,
                RelPermeability = 1,
                Thickness = 0.001,
                Name = SIX.O(18919)
            };
            Coatings.Add(defaultCoating);
            // The second built-in coating has Id 0 and zero thickness. It matches the `coating?.Id
            // ?? 0` fallback that the property pass uses when no coating is found.
            defaultCoating = new CVX()
            {
                Id = coatingId++,
                RelResistivity = 0,
                RelPermittivity = 1,
                RelPermeability = 1,
                Thickness = 0,
                Name = SIX.O(18946)
            };
            Coatings.Add(defaultCoating);
            // A single try covers the parse and the property pass. Any exception ends the import,
            // adds one message and returns the errors gathered so far, so the property pass does
            // not finish.
            try
            {
                // Each `break` below that is not inside a switch leaves this whole loop. Parsing
                // stops there, and control goes straight to the property pass with whatever was
                // read up to that point.
                for (lineIndex = 0; lineIndex < lines.Count; lineIndex++)
                {
                    // Separate the line using commas...
                    String[] fields = lines[lineIndex].Trim().Split(',');
                    if (fields.Count() == 0) continue;

                    // Check the block (general)..
                    if (fields[0] == SIX.O(18967))
                    {
                        // Each check compares the trimmed second field, so the last matching test
                        // wins. Two different strings both set QVX.JN. A unit line with no second
                        // field throws and ends the import through the catch.
                        if (fields[1].Trim() == SIX.O(18978)) Unit = QVX.O;
                        if (fields[1].Trim() == SIX.O(19005)) Unit = QVX.AN;
                        if (fields[1].Trim() == SIX.O(19018)) Unit = QVX.FN;
                        if (fields[1].Trim() == SIX.O(19033)) Unit = QVX.XN;
                        if (fields[1].Trim() == SIX.O(19050)) Unit = QVX.JN;
                        if (fields[1].Trim() == SIX.O(19073)) Unit = QVX.JN;
                    }
                    // Check the block (general)..
                    if (fields[0] == SIX.O(19092))
                    {
                        // For FN files this `break` ends parsing of the whole file, not just this
                        // block.
                        if (module == IVX.FN) break;
                        // The soil type is reset to BVX.O before the two checks, so an
                        // unrecognised value leaves BVX.O. Clearing Layers starts a fresh layer
                        // list, but layerId keeps counting from its earlier value.
                        blockType = VVX.XN; SoilModel.SoilType = BVX.O;
                        if (fields[1] == SIX.O(19111)) SoilModel.SoilType = BVX.O;
                        if (fields[1] == SIX.O(19136)) SoilModel.SoilType = BVX.AN;
                        SoilModel.Layers.Clear(); continue;
                    }
                    else if (fields[0] == SIX.O(19157))
                    {
                        // An unparsable frequency becomes 0. The value goes through a float before
                        // it is stored, so it has float precision.
                        Frequency = float.TryParse(VL.XN(fields[1]), out number) ? number : 0; continue;
                    }
                    else if (fields[0] == SIX.O(19176))
                    { // Horizontal stratifications...
                        if (module == IVX.FN) break;
                        // Sets horizontal orientation. FN files stop parsing here, as they do in
                        // the other soil blocks.
                        SoilModel.Orientation = GVX.O; continue;
                    }
                    else if (fields[0] == SIX.O(19197))
                    { // Vertical stratifications...
                        if (module == IVX.FN) break;
                        SoilModel.Orientation = GVX.AN; continue;
                    }
                    else if (fields[0] == SIX.O(13264))
                    {
                        // Soil layer for general model...
                        if (module == IVX.FN) break;
                        // A layer with no height field is given infinite height. This marks the
                        // bottom layer.
                        blockType = VVX.XN; float height = 0f; TVX layer = null;
                        // Example: `L,top,100,2` has four fields, so height = 2. `L,bottom,300`
                        // has three fields, so height = +∞.
                        if (fields.GetLength(0) > 3) height = float.TryParse(VL.XN(fields[3]), out number) ? number : 0;
                        else height = float.PositiveInfinity;
                        // In the NN/XN branch the optional fields 4 and 5 carry permeability and
                        // permittivity. The AN branch always uses 1 and 6.
                        switch (module)
                        {
                            case IVX.NN: case IVX.XN:
                                // When there are no extra fields, the relative permeability
                                // defaults to 1 and the relative permittivity to 6; a missing
                                // permittivity alone also defaults to 6.
                                float permeability = 0f, permittivity = 0f; if (fields.GetLength(0) > 4)
                                {
                                    // Example: `L,top,100,2,1` has five fields, so permeability =
                                    // 1. There is no sixth field, so permittivity falls back to 6.
                                    // An unparsable value becomes 0, not the default.
                                    permeability = float.TryParse(VL.XN(fields[4]), out number) ? number : 0;
                                    permittivity = fields.GetLength(0) > 5 ? (float.TryParse(VL.XN(fields[5]), out number) ? number : 0) : 6f;
                                }
                                else { permeability = 1f; permittivity = 6f; }
                                // IDs are pre-incremented, so the first layer read in a call gets
                                // ID 1. Surface layers get no ID and keep the default 0.
                                layer = new TVX()
                                {
                                    ID = ++layerId,
                                    Layer = fields[1],
                                    Resistivity = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                    Height = height,
                                    PermeabilityRel = permeability,
                                    PermittivityRel = permittivity
                                };
                                break;
                            case IVX.AN:
                                // AN layers take only name, resistivity and height from the file.
                                // Permeability and permittivity are fixed at 1 and 6.
                                layer = new TVX()
                                {
                                    ID = ++layerId,
                                    Layer = fields[1],
                                    Resistivity = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                    Height = height,
                                    PermeabilityRel = 1,
                                    PermittivityRel = 6
                                };
                                break;
                        }
                        // The layer goes onto SoilModel.Layers in file order. Nothing sorts the
                        // list by height.
                        SoilModel.Layers.Add(layer);
                        continue;
                    }
                    else if (fields[0] == SIX.O(19214))
                    { // Surface soil layer for general model...
                        if (module == IVX.FN) break;
                        // A surface layer always forces horizontal orientation, even after a
                        // vertical orientation line.
                        blockType = VVX.XN; SoilModel.Orientation = GVX.O;
                        switch (module)
                        {
                            case IVX.NN: case IVX.XN:
                                TVX surface = null;
                                // In the five-field form the layer name is in field 1.
                                // Resistivity, permeability and permittivity follow in fields 2–4.
                                if (fields.GetLength(0) == 5)
                                    surface = new TVX()
                                    {
                                        Layer = fields[1],
                                        Resistivity = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                        Height = float.PositiveInfinity,
                                        PermeabilityRel = float.TryParse(VL.XN(fields[3]), out number) ? number : 0,
                                        PermittivityRel = float.TryParse(VL.XN(fields[4]), out number) ? number : 0
                                    };
                                // In the four-field form there is no name field. A fixed name is
                                // used, and the three values shift down to fields 1–3.
                                if (fields.GetLength(0) == 4)
                                    surface = new TVX()
                                    {
                                        Layer = (SIX.O(19229)),
                                        Resistivity = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                        Height = float.PositiveInfinity,
                                        PermeabilityRel = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                        PermittivityRel = float.TryParse(VL.XN(fields[3]), out number) ? number : 0
                                    };
                                // The surface layer is added after any layers already read. Its
                                // height is infinite and its ID is 0.
                                SoilModel.Layers.Add(surface);
                                break;
                            case IVX.AN:
                                // An AN surface layer reads only resistivity from field 1. Its
                                // other properties are the same fixed 1 and 6 used for AN layers.
                                TVX surfaceLayer = new TVX()
                                {
                                    Layer = (SIX.O(19240)),
                                    Resistivity = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                    Height = float.PositiveInfinity,
                                    PermeabilityRel = 1,
                                    PermittivityRel = 6
                                };
                                SoilModel.Layers.Add(surfaceLayer);
                                break;
                        }
                        continue;
                    }
                    // Check the block (discretization model)..
                    else if (fields[0] == (SIX.O(19253)) && fields.Length > 9)
                    {
                        // The block test needs more than nine fields. Lines with fewer fall
                        // through to the later checks.
                        if (module == IVX.FN) break;
                        // A segment line that follows some other block clears Network.Conductors
                        // and restarts segment Ids at 1. Segment lines in a row keep adding to the
                        // list.
                        if (blockType != VVX.AN) { conductorId = 0; Network.Conductors.Clear(); }
                        blockType = VVX.AN; SVX segment = null;
                        switch (module)
                        {
                            // NN/XN layout: fields 1–4 hold the material, coating and other
                            // integer indices; fields 5–10 hold the two end points; field 11 holds
                            // the radius; field 12 holds the subdivision count. Every segment gets
                            // Electrode = 1.
                            case IVX.NN: case IVX.XN:
                                // All four indices must parse, or the line adds nothing but
                                // errors. No segment is added below when they fail.
                                if (int.TryParse(fields[1], out connection) && int.TryParse(fields[2], out conductor) &&
                                    int.TryParse(fields[3], out coat) && int.TryParse(fields[4], out sourceBus))
                                    segment = new SVX()
                                    {
                                        Id = ++conductorId,
                                        Connection = int.Parse(fields[1]),
                                        Conductor = int.Parse(fields[2]),
                                        Coat = int.Parse(fields[3]),
                                        SourceBusNum = int.Parse(fields[4]),
                                        Xs = float.TryParse(VL.XN(fields[5]), out number) ? number : 0,
                                        Ys = float.TryParse(VL.XN(fields[6]), out number) ? number : 0,
                                        Zs = float.TryParse(VL.XN(fields[7]), out number) ? number : 0,
                                        Xp = float.TryParse(VL.XN(fields[8]), out number) ? number : 0,
                                        Yp = float.TryParse(VL.XN(fields[9]), out number) ? number : 0,
                                        Zp = float.TryParse(VL.XN(fields[10]), out number) ? number : 0,
                                        Radius = float.TryParse(VL.XN(fields[11]), out number) ? number : 0,
                                        Subdivision = int.Parse(fields[12]),
                                        Electrode = 1,
                                        Tag = tag
                                    };
                                else
                                {
                                    // Each index that fails to parse adds its own error, formatted
                                    // with the zero-based lineIndex. The file keeps being read
                                    // after that.
                                    if (!int.TryParse(fields[1], out connection))
                                        (errors).Add(String.Format(SIX.O(19272), lineIndex,
                                            SIX.O(19301)));
                                    if (!int.TryParse(fields[2], out conductor))
                                        (errors).Add(String.Format(SIX.O(19272), lineIndex,
                                            SIX.O(19360)));
                                    if (!int.TryParse(fields[3], out coat))
                                        (errors).Add(String.Format(SIX.O(19272), lineIndex,
                                            SIX.O(19435)));
                                    if (!int.TryParse(fields[4], out sourceBus))
                                        (errors).Add(String.Format(SIX.O(19272), lineIndex,
                                            SIX.O(19508)));
                                }
                                break;
                            case IVX.AN:
                                // AN layout: fields 1–6 hold the end points, field 7 the radius
                                // and field 8 the subdivision count. All the index fields are 0,
                                // so these segments refer to material 0 and coating 0.
                                segment = new SVX()
                                {
                                    Id = ++conductorId,
                                    Connection = 0,
                                    Conductor = 0,
                                    Coat = 0,
                                    SourceBusNum = 0,
                                    Xs = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                    Ys = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                    Zs = float.TryParse(VL.XN(fields[3]), out number) ? number : 0,
                                    Xp = float.TryParse(VL.XN(fields[4]), out number) ? number : 0,
                                    Yp = float.TryParse(VL.XN(fields[5]), out number) ? number : 0,
                                    Zp = float.TryParse(VL.XN(fields[6]), out number) ? number : 0,
                                    Radius = float.TryParse(VL.XN(fields[7]), out number) ? number : 0,
                                    Subdivision = int.Parse(fields[8]),
                                    Electrode = electrode,
                                    Tag = tag
                                };
                                break;
                        }
                        // `continue` runs whether or not a segment was built. A line with a failed
                        // index adds nothing to the network.
                        if (segment != null) Network.Conductors.Add(segment); continue;
                    }
                    // Sources of energization...
                    else if (fields[0] == (SIX.O(19571)))
                    {
                        // For FN files this `break` ends the whole parse.
                        if (module == IVX.FN) break;
                        RVX source = null;
                        // On entering a source block from any other block, conductorId is reset,
                        // the list is cleared and a placeholder source with all-zero values is
                        // added first. sourceId is not reset, so in a new call the placeholder's
                        // Id carries on from the last Id used.
                        if (blockType != VVX.NN) { conductorId = 0;
                            Energization.Clear();
                            source = new RVX() {
                                Type = "",
                                Id = sourceId++,
                                J_Re = 0,
                                J_Im = 0,
                                Gpr_Re = 0,
                                Gpr_Im = 0,
                                V_Re = 0,
                                V_Im = 0,
                                Tag = ""
                            };
                            Energization.Add(source);
                        }
                        // Marking the block open makes later source lines append to the list
                        // instead of clearing it again.
                        blockType = VVX.NN;
                        switch (module)
                        {
                            case IVX.NN: case IVX.XN:
                                // The NN/XN layout puts the type in field 1, the real and
                                // imaginary value pairs in fields 2–7, and the tag in field 9.
                                // Field 8 is not read.
                                source = new RVX()
                                {
                                    Type = fields[1],
                                    Id = sourceId++,
                                    J_Re = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                    J_Im = float.TryParse(VL.XN(fields[3]), out number) ? number : 0,
                                    Gpr_Re = float.TryParse(VL.XN(fields[4]), out number) ? number : 0,
                                    Gpr_Im = float.TryParse(VL.XN(fields[5]), out number) ? number : 0,
                                    V_Re = float.TryParse(VL.XN(fields[6]), out number) ? number : 0,
                                    V_Im = float.TryParse(VL.XN(fields[7]), out number) ? number : 0,
                                    Tag = fields[9]
                                };
                                break;
                            case IVX.AN:
                                // AN sources read only the type and the real part from field 2.
                                // The shared tag replaces a tag read from the file.
                                source = new RVX()
                                {
                                    Type = fields[1],
                                    Id = sourceId++,
                                    J_Re = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                    J_Im = 0,
                                    Gpr_Re = 0,
                                    Gpr_Im = 0,
                                    V_Re = 0,
                                    V_Im = 0,
                                    Tag = tag
                                };
                                break;
                        }
                        // With IVX.NN, IVX.XN or IVX.AN, every source line adds one entry after
                        // the placeholder.
                        Energization.Add(source); continue;
                    }
                    // Conductor materials...
                    else if (fields[0] == SIX.O(19596) || 
                        fields[0] == SIX.O(19621))
                    {
                        // Rows whose second field equals one fixed string are skipped. Every other
                        // row becomes a new material whose Id follows the earlier ones.
                        if (fields[1] != SIX.O(19650))
                        {
                            // Relative resistivity, relative permeability and internal radius come
                            // from fields 2–4. Any of them that does not parse becomes 0.
                            UVX fileMaterial = new UVX()
                            {
                                Id = materialId++,
                                RelResistivity = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                                RelPermeability = float.TryParse(VL.XN(fields[3]), out number) ? number : 0,
                                InternalRadius = float.TryParse(VL.XN(fields[4]), out number) ? number : 0,
                            };
                            if (fields.Length > 5)
                            {
                                // Where the name sits depends on the module: field 10 for XN,
                                // field 7 for NN. Rows with more than five fields that do not meet
                                // these lengths get no name.
                                if (module == IVX.XN && fields.Length > 10)
                                    fileMaterial.Name = fields[10] + SIX.O(19665);
                                if (module == IVX.NN && fields.Length > 7)
                                    fileMaterial.Name = fields[7] + SIX.O(19665);
                            }
                            else fileMaterial.Name = SIX.O(19674) + fileMaterial.Id.ToString() + SIX.O(19665);
                            // Segments refer to this material through its Id. The property pass
                            // looks it up with SingleOrDefault, so Ids must stay unique.
                            ConductorMat.Add((fileMaterial));
                        }
                        continue;
                    }
                    // Material coatings...
                    else if (fields[0] == SIX.O(19685))
                    {
                        // Field order is resistivity, thickness, permittivity, permeability. This
                        // differs from the order of the properties in the built-in coatings.
                        CVX fileCoating = new CVX()
                        {
                            Id = coatingId++,
                            RelResistivity = float.TryParse(VL.XN(fields[2]), out number) ? number : 0,
                            Thickness = float.TryParse(VL.XN(fields[3]), out number) ? number : 0,
                            RelPermittivity = float.TryParse(VL.XN(fields[4]), out number) ? number : 0,
                            RelPermeability = float.TryParse(VL.XN(fields[5]), out number) ? number : 0
                        };
                        // Without a name field the coating name is built from its Id. Example: the
                        // first coating read from the file has Id 1.
                        if (fields.Length > 6)
                            fileCoating.Name = fields[6] + SIX.O(19665);
                        else fileCoating.Name = SIX.O(19710) + fileCoating.Id.ToString() + SIX.O(19665);
                        // File coatings are appended after the built-ins, which have Ids -1 and 0.
                        Coatings.Add((fileCoating)); continue;
                    }
                    else if ((module == IVX.NN || module == IVX.XN) &&
                        fields[0].Contains(SIX.O(19723)))
                    {
                        // MALC comment...
                        if (fields[0].Length > 1 && fields[0][0] == '!')
                            tag = fields[0].Substring(1); continue;
                    }
                    else if (module == IVX.AN && (
                        fields[0] == SIX.O(19726) ||
                        fields[0] == SIX.O(19749) ||
                        fields[0] == SIX.O(19776)))
                    {
                        // ATP comment...
                        tag = fields[0]; electrode++; continue;
                    }
                    // Soil parameters...
                    else if (fields[0] == SIX.O(19809))
                    {
                        // Soil measurements are read only for FN. In other modules this line ends
                        // the parse.
                        if (module != IVX.FN) break;
                        // The measurement block opens only when the marker at the next branch has
                        // already set VVX.O. Otherwise only ValueType is recorded.
                        if (blockType == VVX.O) blockType = VVX.FN;
                        SoilMeasures.ValueType = fields[1]; continue;
                    }
                    else if (fields[0] == SIX.O(19834))
                    {
                        // This marker arms the measurement block. Lines in between do not change
                        // blockType.
                        blockType = VVX.O; continue;
                    }
                    else if (blockType == VVX.FN)
                    {
                        // This branch is reached only while the measurement block is open, and
                        // only by lines that none of the checks above matched.
                        if (fields[0] == SIX.O(19855))
                        {
                            SoilMeasures.Method = fields[1];
                            // `continue` runs in every case. A method other than the one expected
                            // closes the block, so later measurement rows are ignored.
                            if (SoilMeasures.Method != SIX.O(19868))
                                blockType = VVX.O; continue;
                        }
                        else if (fields[0] == SIX.O(19881))
                        {
                            // ValueType decides whether field 2 is stored in R or in Rho. The
                            // other field stays 0.
                            bool isResistance = SoilMeasures.ValueType == SIX.O(19896);
                            MVX measure;
                            // Depths are read only when more than four fields are present. Fewer
                            // fields leave bA and bV at 0.
                            if (fields.Length > 4)
                                measure = new MVX()
                                {
                                    ID = ++measureId,
                                    c = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                    a = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                    R = isResistance ? (float.TryParse(VL.XN(fields[2]), out number) ? number : 0) : 0,
                                    Rho = !isResistance ? (float.TryParse(VL.XN(fields[2]), out number) ? number : 0) : 0,
                                    bA = float.TryParse(VL.XN(fields[3]), out number) ? number : 0,
                                    bV = float.TryParse(VL.XN(fields[4]), out number) ? number : 0,
                                };
                            else
                                measure = new MVX()
                                {
                                    ID = ++measureId,
                                    c = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                    a = float.TryParse(VL.XN(fields[1]), out number) ? number : 0,
                                    R = isResistance ? (float.TryParse(VL.XN(fields[2]), out number) ? number : 0) : 0,
                                    Rho = !isResistance ? (float.TryParse(VL.XN(fields[2]), out number) ? number : 0) : 0
                                };
                            // Both spacings come from field 1, so each measure has a equal to c.
                            SoilMeasures.Measures.Add(measure);
                        }
                    }
                }
                // The conductor properties are built only after the whole file is read, so
                // material and coating rows may come after the segments that use them.
                bool convertUnits, unitFlag;
                // Conversion applies for FN, XN and JN. The flag passed to ImperialConversion.NN is true for JN
                // and NN.
                if (Unit == QVX.FN || Unit == QVX.XN || Unit == QVX.JN) convertUnits = true;
                else convertUnits = false;
                // QVX.NN never reaches the conversion, because convertUnits is false for it. With
                // JN the conversion runs with the flag true.
                if (Unit == QVX.JN || Unit == QVX.NN) unitFlag = true;
                else unitFlag = false;
                // This carries the running Id across segments. It is needed when the property list
                // is empty.
                int propertyId = 0;
                // Each segment gets IdCondProp from a property that is either matched or newly
                // created. Segments are handled in list order.
                foreach (SVX item in Network.Conductors)
                {
                    // A missing Id gives null, and the material dereference just below then
                    // throws. Two entries with the same Id make SingleOrDefault throw. In both
                    // cases the catch reports lineIndex, which now holds the search level rather
                    // than a file line.
                    UVX material = ConductorMat.
                        SingleOrDefault(m => m.Id == item.Conductor);
                    CVX coating = Coatings.
                        SingleOrDefault(c => c.Id == item.Coat);
                    // The radius is converted only for FN, XN and JN units.
                    double radius = convertUnits ? ImperialConversion.NN(item.Radius, unitFlag) : item.Radius;
                    // Example: radius 0.005 → diameter 0.005·2·1000 = 10.
                    double diameter = radius * 2 * 1000;
                    double internalRadius = (convertUnits ? ImperialConversion.NN(material.InternalRadius, unitFlag) : material.InternalRadius) * 1000;
                    // Example: radius 0.005 with internal radius 0.002 → 5 − 2 = 3.
                    double thickness = (radius * 1000) - internalRadius;
                    // A coating Id with no match gives thickness 0. Built-in coating -1 gives
                    // 0.001·1000 = 1.
                    double coatingThickness = ((coating != null) ? (convertUnits ? ImperialConversion.NN(coating.Thickness, unitFlag) : coating.Thickness) : 0) * 1000;
                    // With existing properties the Id is one above the largest. Otherwise it
                    // counts up from 1.
                    if (Network.CondProperties.Count > 0) propertyId = Network.CondProperties.Max(
                        p => p.Id) + 1; else propertyId += 1;
                    // Search variables...
                    for (lineIndex = 0; lineIndex < 5; lineIndex++)
                    {
                        // The levels get stricter from 0 to 4. The first level that finds nothing
                        // leads to a new property. A match at level 4 means a property with
                        // identical values already exists.
                        ZVX property = SearchProperty(
                            Network.CondProperties, material, coating, diameter, thickness, coatingThickness, lineIndex);
                        // The new property is built from the current segment even when an earlier
                        // level matched a different one.
                        if (property == null)
                        {
                            property = new ZVX();
                            // When no property with the same description exists, propertyId
                            // becomes the new entry's Id.
                            property.Id = propertyId;
                            // Without a matching coating the property gets no coating name and
                            // coating Id 0, the built-in coating of zero thickness.
                            property.Description = material.Name + SIX.O(2015) + diameter.ToString(
                                SIX.O(19921)) +
                                SIX.O(2015) + coating?.Name + SIX.O(2015) +
                                coatingThickness.ToString(SIX.O(19921));
                            property.Tag = material.Name;
                            property.D = diameter; property.Tm = thickness;
                            property.Tc = coatingThickness; property.idCondMat = material.Id;
                            // idCovMat falls back to 0 when the coating is missing, the same
                            // fallback SearchProperty uses at level 4.
                            property.CondMat = material.Name; property.idCovMat = coating?.Id ?? 0;
                            property.CovMat = coating?.Name;
                            // Check if the description already exists...
                            ZVX existing = Network.CondProperties.SingleOrDefault(
                                p => p.Description == property.Description);
                            // A new property is added only if its description is not already used.
                            // In either case the inner loop ends with the segment assigned.
                            if (existing == null) { Network.CondProperties.Add(property);
                                item.IdCondProp = property.Id; break; }
                            else { item.IdCondProp = existing.Id; break; }
                        }
                        else if (lineIndex == 4) { item.IdCondProp = property.Id; break; }
                    }
                }
                // On success the list holds only the index-parse errors from segment lines.
                return errors;
            }
            catch (Exception ex)
            {
                (errors).Add(String.Format(SIX.O(19272),
                    lineIndex, ex.Message));
                // After an exception the returned list ends with one message. Any state already
                // changed, such as cleared lists, stays changed.
                return errors;
            }
        }
        // Search function...
        private ZVX SearchProperty(List<ZVX> properties, UVX material, CVX coating, double diameter, double thickness, double coatingThickness, int level)
        {
            // Each level adds one condition: diameter; then wall thickness; then coating
            // thickness; then material Id; then coating Id. The doubles are compared for exact
            // equality, and the first match in list order is returned.
            switch(level)
            {
                case 0: return properties.FirstOrDefault(p => (p.D == diameter));
                case 1: return properties.FirstOrDefault(p => (p.D == diameter) && (p.Tm == thickness));
                case 2:
                    return properties.FirstOrDefault(p => (p.D == diameter)   &&
                        (p.Tm == thickness) && (p.Tc == coatingThickness));
                case 3:
                    return properties.FirstOrDefault(p => (p.D == diameter)   &&
                        (p.Tm == thickness) && (p.Tc == coatingThickness) &&
                        (p.idCondMat == material.Id));
                case 4:
                    return properties.FirstOrDefault(p => (p.D == diameter)   &&
                        (p.Tm == thickness) && (p.Tc == coatingThickness) &&
                        (p.idCondMat == material.Id) && (p.idCovMat == (coating?.Id ?? 0)));
            }
            // Any level outside 0–4 returns null.
            return null;
        }
    }

    /// <summary>
    /// Holds one soil measurement row. The importer sets both spacings from the same field, stores
    /// only one of R and Rho, and leaves the depths at 0 when the row has four fields or fewer.
    /// </summary>
    public class MVX
    {
        private int id;
        private double spacingA;
        private double spacingC;
        private double resistance;
        private double resistivity;
        private double depthA;
        private double depthV;
        public MVX() { }
        /// <summary>
        /// The importer numbers rows from 1 within each call of O.
        /// </summary>
        public int ID { get { return id; } set { id = value; } }
        public double a { get { return spacingA; } set { spacingA = value; } }
        public double c { get { return spacingC; } set { spacingC = value; } }
        public double R { get { return resistance; } set { resistance = value; } }
        public double Rho { get { return resistivity; } set { resistivity = value; } }
        public double bA { get { return depthA; } set { depthA = value; } }
        public double bV { get { return depthV; } set { depthV = value; } }
    }

    /// <summary>
    /// Holds one soil layer. Height is infinite for the bottom layer and for the surface layer, and
    /// ID is 0 for the surface layer.
    /// </summary>
    public class TVX
    {
        private int id;
        private String layer;
        private double resistivity;
        private double height;
        private double permeabilityRel;
        private double permittivityRel;
        public TVX() { }
        public int ID { get { return id; } set { id = value; } }
        public String Layer { get { return layer; } set { layer = value; } }
        public double Resistivity { get { return resistivity; } set { resistivity = value; } }
        /// <summary>
        /// Holds the layer height from field 3 when present. Layers without that field, and surface
        /// layers, get +∞.
        /// </summary>
        public double Height { get { return height; } set { height = value; } }
        public double PermeabilityRel { get { return permeabilityRel; } set { permeabilityRel = value; } }
        public double PermittivityRel { get { return permittivityRel; } set { permittivityRel = value; } }
    }

    /// <summary>
    /// Holds the soil measurement set for FN files. Method and ValueType are strings from the file,
    /// and Measures holds the rows read while the block is open.
    /// </summary>
    public class DVX
    {
        private String method;
        private String valueType;
        /// <summary>
        /// This list is created once. O only adds rows, so measurements from an earlier call stay
        /// in it.
        /// </summary>
        private List<MVX> measures = new List<MVX>();
        public DVX() { }
        public String Method { get { return method; } set { method = value; } }
        public String ValueType { get { return valueType; } set { valueType = value; } }
        public List<MVX> Measures { get { return measures; } set { measures = value; } }
    }
    #endregion
}
