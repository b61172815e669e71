/*
 * Builds a table of post-processing results and writes it to disk as CSV or XML. The public XN
 * picks a result kind, fills V_Fields with one rule per output column, resolves the output path
 * and then calls the private XN once for each file. The private XN reads each rule's property from
 * the source object row by row, turns complex and floating values into doubles through the two
 * small XN overloads, and writes the table. V_Fields and V_FileFormat are instance state set by
 * the public XN, so the private XN depends on being called after it. Results held in a keyed
 * collection can produce several files, one per entry.
 */
using PRIROBEXLibrary.Classes;
using PRIROBEXLibrary.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Xml.Serialization;
using XGSLabGlobals.Enums;

namespace A
{
    public class HTN : YIN
    {
        /// <summary>
        /// Reads the list separator, the project output folder and the unit system once, at
        /// construction. DefaultDir can still be changed later through its setter. Enum.Parse
        /// throws if the settings string is not a ProjectUnits name.
        /// </summary>
        public HTN(IApplication postDialog) : base(postDialog)
        {
            V_ListSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            V_FileFormat = FileFormat.CSV;
            V_Fields = new List<ResultFileField>(); 

            V_DefaultDir = postDialog.Project.OutputFolder;

            V_Units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), postDialog.Settings.FN);
        }

        /// <summary>
        /// The directory where the file is saved by default.
        /// </summary>
        private string V_DefaultDir;
        /// <summary>
        /// The directory where the file is saved by default.
        /// </summary>
        public string DefaultDir
        {
            get { return V_DefaultDir; }
            set { V_DefaultDir = value; }
        }

        /// <summary>
        /// Only its first character is used as the CSV delimiter. It comes from the constructing
        /// thread's culture, so the same export can be comma- or semicolon-delimited depending on
        /// that culture.
        /// </summary>
        private string V_ListSeparator;
        /// <summary>
        /// The file format of the output file.
        /// </summary>
        private FileFormat V_FileFormat;

        /// <summary>
        /// Holds informations about how calculate each field/properties for each row.
        /// </summary>
        private List<ResultFileField> V_Fields;

        /// <summary>
        /// Holds the system units to scale output results to foot
        /// </summary>
        private ProjectUnits V_Units;

        #region EXPORT CSV

        /// <summary>
        /// Exports the PostProcessor properties into a csv/xml format.
        /// </summary>
        /// <param name="file_path">The path</param>
        /// <param name="results">The kind of results to export.</param>
        /// <param name="format">The file format of output file.</param>
        public void XN(string file_path, EnumCSVResults results, FileFormat format = FileFormat.CSV)
        {
            // Stored in the field rather than passed on, because the private XN reads V_FileFormat
            // to choose the writer.
            V_FileFormat = format;

            // Unit suffix appended to the captions of the coordinate columns. One text is used for
            // SI and the other for every other unit setting.
            string Measure = V_Units == ProjectUnits.SI ? GDN.O(9023) : GDN.O(9030);
            string extension = format == FileFormat.CSV ? GDN.O(34133) : GDN.O(301);

            // Only Imperial projects convert. The flag is applied only to the coordinate columns
            // of FD_LC, FD_SHELL_M_LC and FD_SHELL_E_LC, never to the AC exports.
            bool meterToFoot = (V_Units == ProjectUnits.Imperial);

            // index numbers the files written from a keyed collection and appears in the progress
            // text. count is that collection's size.
            int index = 1;
            int count = 0;

            // Trailing slashes and backslashes are trimmed before combining. For example,
            // DefaultDir C:\out\ and name FD_LC give C:\out\FD_LC followed by the format's
            // extension.
            string GetDefaultPath(string name)
            {
                return Path.Combine(DefaultDir.TrimEnd(new char[] { '\\', '/' }), (name + extension));
            }

            // V_Fields is cleared first, so each call on the same instance builds its columns
            // afresh and DataTable does not see duplicate names.
            V_Fields.Clear();
            // Each case adds its columns, resolves the path and writes. V_Fields keeps these
            // columns after the call until the next call clears it.
            switch (results)
            {
                // Load-case exports read one source object and take the row count from its Xarray
                // length. The first four columns carry MeterToFoot and the rest carry AbsValue.
                case EnumCSVResults.FD_LC:
                    V_Fields.Add(new ResultFileField(GDN.O(61376), GDN.O(323011), "", GDN.O(323024) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(71282), GDN.O(323029), "", GDN.O(323042) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(71285), GDN.O(323047), "", GDN.O(323060) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(14613), GDN.O(323065), "", GDN.O(323074) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(323089), GDN.O(323089), "", GDN.O(323098)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323113), GDN.O(323089), GDN.O(76116), GDN.O(323128)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323145), GDN.O(323089), GDN.O(76125), GDN.O(323160)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323177), GDN.O(323184), "", GDN.O(61295)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323205), GDN.O(323184), GDN.O(76116), GDN.O(323218)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323237), GDN.O(323184), GDN.O(76125), GDN.O(323250)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(201019), GDN.O(201019), "", GDN.O(61342)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323269), GDN.O(201019), GDN.O(76116), GDN.O(323282)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323301), GDN.O(201019), GDN.O(76125), GDN.O(323314)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(201037), GDN.O(201037), "", GDN.O(61312)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323333), GDN.O(201037), GDN.O(76116), GDN.O(323344)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323361), GDN.O(201037), GDN.O(76125), GDN.O(323372)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(200908), GDN.O(200908), "", GDN.O(61359)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323389), GDN.O(200908), GDN.O(76116), GDN.O(323402)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323421), GDN.O(200908), GDN.O(76125), GDN.O(323434)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(200941), GDN.O(200941), "", GDN.O(61327)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323453), GDN.O(200941), GDN.O(76116), GDN.O(323464)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323481), GDN.O(200941), GDN.O(76125), GDN.O(323492)) { AbsValue = true });

                    // A null or empty path falls back to DefaultDir plus the enum name, e.g.
                    // FD_LC.
                    if (string.IsNullOrEmpty(file_path))
                    {
                        file_path = GetDefaultPath(results.ToString());
                    }


                    // The row count comes from Xarray alone, so every array-valued field read from
                    // FD_LC_TSV must have at least that many elements.
                    XN(file_path, ffh.PostPro.FD_LC_TSV, ffh.PostPro.FD_LC_TSV.Xarray.Length);

                    break;
                // AC exports set neither AbsValue nor MeterToFoot. Complex entries are therefore
                // written as the part selected by the rule's IndexedPropertyName, and coordinates
                // are not converted.
                case EnumCSVResults.FD_AC:
                    V_Fields.Add(new ResultFileField(GDN.O(61376), GDN.O(323509), GDN.O(70863), GDN.O(323024) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(71282), GDN.O(323526), GDN.O(70863), GDN.O(323042) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(71285), GDN.O(323543), GDN.O(70863), GDN.O(323060) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(323560), GDN.O(323567), GDN.O(323578), GDN.O(323609)));
                    V_Fields.Add(new ResultFileField(GDN.O(323624), GDN.O(323567), GDN.O(323635), GDN.O(323218)));
                    V_Fields.Add(new ResultFileField(GDN.O(323656), GDN.O(323567), GDN.O(323667), GDN.O(323250)));

                    if (string.IsNullOrEmpty(file_path))
                    {
                        file_path = GetDefaultPath(results.ToString());
                    }

                    count = ffh.PostPro.ResMultiAcTSV.Count;

                    // With exactly one entry, the file goes to file_path as given, with no key in
                    // its name. If that entry's Field is null, nothing is written.
                    if (count == 1)
                    {
                        var single = ffh.PostPro.ResMultiAcTSV.First();
                        string info = string.Format(GDN.O(323698), index++, count);

                        if (single.Value.Field != null)
                            XN(file_path, single.Value, single.Value.Field.Count, info);
                        
                    }
                    else
                    {
                        // Zero entries also land here, and the loop then writes no file. For
                        // several entries, each file goes in file_path's directory and is named
                        // from the base name, the GDN.O(5434) text, the entry key and the format's
                        // extension, so file_path's own extension is dropped.
                        string directory = Path.GetDirectoryName(file_path);
                        string filenNameWE = Path.GetFileNameWithoutExtension(file_path);

                        foreach (var pair in ffh.PostPro.ResMultiAcTSV)
                        {
                            if (pair.Value.Field != null)
                            {
                                // If the key is null, the current index is used in the name; it is
                                // read here before being incremented below. index advances only
                                // for entries with a non-null Field, so skipped entries do not use
                                // up a number.
                                string fileName_tmp = filenNameWE + GDN.O(5434) + (pair.Key ?? index.ToString()) + extension;
                                string filePath = Path.Combine(directory, fileName_tmp);
                                // For three written entries out of three, the format receives 1,3
                                // then 2,3 then 3,3. count includes skipped entries, so the first
                                // number can finish below count.
                                string info_tmp = string.Format(GDN.O(323698), index++, count);

                                XN(filePath, pair.Value, pair.Value.Field.Count, info_tmp);
                            }
                        }
                    }

                    break;
                // Same coordinate columns as FD_LC, followed by twelve absolute-value columns read
                // from FD_LC_MF.
                case EnumCSVResults.FD_SHELL_M_LC:
                    V_Fields.Add(new ResultFileField(GDN.O(61376), GDN.O(323011), "", GDN.O(323024) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(71282), GDN.O(323029), "", GDN.O(323042) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(71285), GDN.O(323047), "", GDN.O(323060) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(14613), GDN.O(323065), "", GDN.O(323074) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(323713), GDN.O(323184), "", GDN.O(61398)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323716), GDN.O(323184), GDN.O(76116), GDN.O(61411)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323725), GDN.O(323184), GDN.O(76125), GDN.O(61426)) { AbsValue = true });

                    V_Fields.Add(new ResultFileField(GDN.O(323734), GDN.O(323739), "", GDN.O(61441)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323762), GDN.O(323739), GDN.O(76116), GDN.O(61456)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323773), GDN.O(323739), GDN.O(76125), GDN.O(61473)) { AbsValue = true });

                    V_Fields.Add(new ResultFileField(GDN.O(323784), GDN.O(323789), "", GDN.O(61490)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323812), GDN.O(323789), GDN.O(76116), GDN.O(61505)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323823), GDN.O(323789), GDN.O(76125), GDN.O(61522)) { AbsValue = true });

                    V_Fields.Add(new ResultFileField(GDN.O(323834), GDN.O(323839), "", GDN.O(61539)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323862), GDN.O(323839), GDN.O(76116), GDN.O(61554)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(323873), GDN.O(323839), GDN.O(76125), GDN.O(61571)) { AbsValue = true });


                    if (string.IsNullOrEmpty(file_path))
                    {
                        file_path = GetDefaultPath(results.ToString());
                    }


                    XN(file_path, ffh.PostPro.FD_LC_MF, ffh.PostPro.FD_LC_MF.Xarray.Length);

                    break;
                // Mirrors FD_AC with fifteen columns and ResMultiAcMF as the keyed source. File
                // naming and progress numbering work the same way.
                case EnumCSVResults.FD_SHELL_M_AC:
                    V_Fields.Add(new ResultFileField(GDN.O(61376), GDN.O(323509), GDN.O(70863), GDN.O(323024) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(71282), GDN.O(323526), GDN.O(70863), GDN.O(323042) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(71285), GDN.O(323543), GDN.O(70863), GDN.O(323060) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(323884), GDN.O(323567), GDN.O(323578), GDN.O(61398)));
                    V_Fields.Add(new ResultFileField(GDN.O(323893), GDN.O(323567), GDN.O(323635), GDN.O(61411)));
                    V_Fields.Add(new ResultFileField(GDN.O(323906), GDN.O(323567), GDN.O(323667), GDN.O(61426)));

                    V_Fields.Add(new ResultFileField(GDN.O(323919), GDN.O(323930), GDN.O(323578), GDN.O(61441)));
                    V_Fields.Add(new ResultFileField(GDN.O(323943), GDN.O(323930), GDN.O(323635), GDN.O(61456)));
                    V_Fields.Add(new ResultFileField(GDN.O(323958), GDN.O(323930), GDN.O(323667), GDN.O(61473)));

                    V_Fields.Add(new ResultFileField(GDN.O(323973), GDN.O(323984), GDN.O(323578), GDN.O(61490)));
                    V_Fields.Add(new ResultFileField(GDN.O(323997), GDN.O(323984), GDN.O(323635), GDN.O(61505)));
                    V_Fields.Add(new ResultFileField(GDN.O(324012), GDN.O(323984), GDN.O(323667), GDN.O(61522)));

                    V_Fields.Add(new ResultFileField(GDN.O(324027), GDN.O(324038), GDN.O(323578), GDN.O(61539)));
                    V_Fields.Add(new ResultFileField(GDN.O(324051), GDN.O(324038), GDN.O(323635), GDN.O(61554)));
                    V_Fields.Add(new ResultFileField(GDN.O(324062), GDN.O(324038), GDN.O(323667), GDN.O(61571)));

                    if (string.IsNullOrEmpty(file_path))
                    {
                        file_path = GetDefaultPath(results.ToString());
                    }

                    count = ffh.PostPro.ResMultiAcMF.Count;

                    if (count == 1)
                    {
                        var single = ffh.PostPro.ResMultiAcMF.First();
                        string info = string.Format(GDN.O(323698), index++, count);

                        if (single.Value.Field != null)
                            XN(file_path, single.Value, single.Value.Field.Count, info);

                    }
                    else
                    {
                        string directory = Path.GetDirectoryName(file_path);
                        string filenNameWE = Path.GetFileNameWithoutExtension(file_path);

                        foreach (var pair in ffh.PostPro.ResMultiAcMF)
                        {
                            if (pair.Value.Field != null)
                            {
                                string fileName_tmp = filenNameWE + GDN.O(5434) + (pair.Key ?? index.ToString()) + extension;
                                string filePath = Path.Combine(directory, fileName_tmp);
                                string info_tmp = string.Format(GDN.O(323698), index++, count);

                                XN(filePath, pair.Value, pair.Value.Field.Count, info_tmp);
                            }
                        }
                    }

                    break;
                // Same layout as FD_SHELL_M_LC, but reads FD_LC_EF and uses other column texts and
                // captions.
                case EnumCSVResults.FD_SHELL_E_LC:
                    V_Fields.Add(new ResultFileField(GDN.O(61376), GDN.O(323011), "", GDN.O(323024) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(71282), GDN.O(323029), "", GDN.O(323042) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(71285), GDN.O(323047), "", GDN.O(323060) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(14613), GDN.O(323065), "", GDN.O(323074) + Measure) { MeterToFoot = meterToFoot });
                    V_Fields.Add(new ResultFileField(GDN.O(67649), GDN.O(323184), "", GDN.O(61227)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(180444), GDN.O(323184), GDN.O(76116), GDN.O(61244)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(180453), GDN.O(323184), GDN.O(76125), GDN.O(61263)) { AbsValue = true });

                    V_Fields.Add(new ResultFileField(GDN.O(324073), GDN.O(323739), "", GDN.O(61637)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(324078), GDN.O(323739), GDN.O(76116), GDN.O(61656)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(324089), GDN.O(323739), GDN.O(76125), GDN.O(61677)) { AbsValue = true });

                    V_Fields.Add(new ResultFileField(GDN.O(324100), GDN.O(323789), "", GDN.O(61698)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(324105), GDN.O(323789), GDN.O(76116), GDN.O(61717)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(324116), GDN.O(323789), GDN.O(76125), GDN.O(61738)) { AbsValue = true });

                    V_Fields.Add(new ResultFileField(GDN.O(324127), GDN.O(323839), "", GDN.O(61759)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(324132), GDN.O(323839), GDN.O(76116), GDN.O(61778)) { AbsValue = true });
                    V_Fields.Add(new ResultFileField(GDN.O(324143), GDN.O(323839), GDN.O(76125), GDN.O(61799)) { AbsValue = true });

                    if (string.IsNullOrEmpty(file_path))
                    {
                        file_path = GetDefaultPath(results.ToString());
                    }


                    XN(file_path, ffh.PostPro.FD_LC_EF, ffh.PostPro.FD_LC_EF.Xarray.Length);

                    break;
                // Same layout as FD_SHELL_M_AC, taking its entries from ResMultiAcEF.
                case EnumCSVResults.FD_SHELL_E_AC:
                    V_Fields.Add(new ResultFileField(GDN.O(61376), GDN.O(323509), GDN.O(70863), GDN.O(323024) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(71282), GDN.O(323526), GDN.O(70863), GDN.O(323042) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(71285), GDN.O(323543), GDN.O(70863), GDN.O(323060) + Measure));
                    V_Fields.Add(new ResultFileField(GDN.O(323884), GDN.O(323567), GDN.O(323578), GDN.O(61227)));
                    V_Fields.Add(new ResultFileField(GDN.O(323893), GDN.O(323567), GDN.O(323635), GDN.O(61244)));
                    V_Fields.Add(new ResultFileField(GDN.O(323906), GDN.O(323567), GDN.O(323667), GDN.O(61263)));

                    V_Fields.Add(new ResultFileField(GDN.O(323919), GDN.O(323930), GDN.O(323578), GDN.O(61637)));
                    V_Fields.Add(new ResultFileField(GDN.O(323943), GDN.O(323930), GDN.O(323635), GDN.O(61656)));
                    V_Fields.Add(new ResultFileField(GDN.O(323958), GDN.O(323930), GDN.O(323667), GDN.O(61677)));

                    V_Fields.Add(new ResultFileField(GDN.O(323973), GDN.O(323984), GDN.O(323578), GDN.O(61698)));
                    V_Fields.Add(new ResultFileField(GDN.O(323997), GDN.O(323984), GDN.O(323635), GDN.O(61717)));
                    V_Fields.Add(new ResultFileField(GDN.O(324012), GDN.O(323984), GDN.O(323667), GDN.O(61738)));

                    V_Fields.Add(new ResultFileField(GDN.O(324027), GDN.O(324038), GDN.O(323578), GDN.O(61759)));
                    V_Fields.Add(new ResultFileField(GDN.O(324051), GDN.O(324038), GDN.O(323635), GDN.O(61778)));
                    V_Fields.Add(new ResultFileField(GDN.O(324062), GDN.O(324038), GDN.O(323667), GDN.O(61799)));

                    if (string.IsNullOrEmpty(file_path))
                    {
                        file_path = GetDefaultPath(results.ToString());
                    }

                    count = ffh.PostPro.ResMultiAcEF.Count;

                    if (count == 1)
                    {
                        var single = ffh.PostPro.ResMultiAcEF.First();
                        string info = string.Format(GDN.O(323698), index++, count);

                        if (single.Value.Field != null)
                            XN(file_path, single.Value, single.Value.Field.Count, info);

                    }
                    else
                    {
                        string directory = Path.GetDirectoryName(file_path);
                        string filenNameWE = Path.GetFileNameWithoutExtension(file_path);

                        foreach (var pair in ffh.PostPro.ResMultiAcEF)
                        {
                            if (pair.Value.Field != null)
                            {
                                string fileName_tmp = filenNameWE + GDN.O(5434) + (pair.Key ?? index.ToString()) + extension;
                                string filePath = Path.Combine(directory, fileName_tmp);
                                string info_tmp = string.Format(GDN.O(323698), index++, count);

                                XN(filePath, pair.Value, pair.Value.Field.Count, info_tmp);
                            }
                        }
                    }

                    break;
                // These kinds leave V_Fields empty and write no file.
                case EnumCSVResults.FD_SHELL_S_LC:
                case EnumCSVResults.FD_SHELL_S_AC:
                case EnumCSVResults.FD_SHELL_SUMMARY_LC:
                case EnumCSVResults.FD_SHELL_SUMMARY_AC:
                    break;
            }
        }
		#endregion

		#region Functions
		/// <summary>
		/// Builds one DataTable from the current V_Fields and source, then writes it to path in
		/// V_FileFormat. rowCount alone decides how many rows are built. Each cell comes from one
		/// of three branches: an array is indexed by row; an object sequence with an
		/// IndexedPropertyName is indexed by row and then read by that name; any other value is
		/// copied into every row.
		/// </summary>
		private void XN(string path, object source, int rowCount, string info = "")
		{
			// TableName is set because DataTable.WriteXml throws on a table without a name; the
			// file name serves as the name.
			DataTable table = new DataTable { TableName = Path.GetFileName(path) };

			foreach (var field in V_Fields)
			{
				// Columns follow V_Fields order, which is the order written to the file. FieldName
				// values must be unique, or Add throws.
				table.Columns.Add(field.FieldName, field.Type).Caption = field.Caption;
			}

			// Per-call cache of sequences turned into lists, keyed by PropertyName. Each sequence
			// is enumerated once per table rather than once per row, and fields sharing a
			// PropertyName share one list.
			var cache = new Dictionary<string, IList>();

			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
			{
				var row = table.NewRow();

				foreach (var rule in V_Fields)
				{
					// Looked up again for every row and field. A null result leaves that cell
					// empty.
					var valueObj = EntityHelper.GetNestedPropValue(source, rule.PropertyName);

					if (valueObj != null)
					{
						object value = null;

						if (valueObj is Array arr)
						{
							// GetValue throws if rowCount exceeds the array length, so the array
							// must hold at least rowCount elements.
							var itemObj = arr.GetValue(rowIndex);

							if (itemObj is System.Numerics.Complex complex)
							{
								// Magnitude is the default. Real is tested first, so a name
								// containing both texts selects Real. For example, 3+4i gives 5 as
								// magnitude, 3 as real and 4 as imaginary.
								ComplexPart part = ComplexPart.Magnitude;

								if (!string.IsNullOrEmpty(rule.IndexedPropertyName))
								{
									if (rule.IndexedPropertyName.Contains(GDN.O(76116)))
										part = ComplexPart.Real;
									else if (rule.IndexedPropertyName.Contains(GDN.O(324154)))
										part = ComplexPart.Imaginary;
								}

								double num = XN(complex, part);

								// The chosen part still passes through the rule, so AbsValue and
								// MeterToFoot apply to it.
								value = XN(num, rule);
							}
							else if (itemObj is double || itemObj is float)
							{
								value = XN(Convert.ToDouble(itemObj), rule);
							}
							else
							{
								// Any other element type, including null, is kept as is; a null is
								// skipped when the cell is set below.
								value = itemObj;
							}
						}
						// Traverse to nested element
						else if (!string.IsNullOrEmpty(rule.IndexedPropertyName) && valueObj is IEnumerable<object> nextArea)
						{
							// IEnumerable<object> matches sequences of reference types only, so a
							// List<double> falls through to the last branch instead.
							if (!cache.TryGetValue(rule.PropertyName, out IList list))
							{
								list = nextArea.Cast<object>().ToList();

								cache[rule.PropertyName] = list;
							}

							// Rows past the end of the list are left empty instead of throwing.
							if (rowIndex < list.Count)
							{
								// Here IndexedPropertyName is a property path on the list element,
								// not the part selector used in the complex branch.
								var itemObj_tmp = EntityHelper.GetNestedPropValue(list[rowIndex], rule.IndexedPropertyName);

								if (itemObj_tmp is double || itemObj_tmp is float)
								{
									value = XN(Convert.ToDouble(itemObj_tmp), rule);
								}
								else
								{
									value = itemObj_tmp;
								}
							}
						}
						else
						{
							// A single value is repeated in every row of the table.
							if (valueObj is double || valueObj is float)
							{
								value = XN(Convert.ToDouble(valueObj), rule);
							}
							else
							{
								value = valueObj;
							}
						}

						if (value != null)
						{
							// A new row's cells start as DBNull, so fields with no value stay
							// DBNull in the output.
							row[rule.FieldName] = value;
						}
					}
				}

				table.Rows.Add(row);

				// Progress is reported at rows 0, 10, 20 and so on, plus the last row; for
				// rowCount 25 that is rows 0, 10, 20 and 24. With rowCount 0, nothing is reported
				// and the table is still written with no rows.
				if (rowIndex % 10 == 0 || rowIndex == rowCount - 1)
				{
					// Change progress
					base.XN(rowCount, rowIndex, info);
				}
			}

			switch (V_FileFormat)
			{
				case FileFormat.CSV:
					PR.O(table, path, V_ListSeparator[0]); // File path includes extension
					break;
				case FileFormat.XML:
					// StreamWriter creates or overwrites the file at path. Any FileFormat other
					// than CSV or XML writes nothing.
					using (var writer = new StreamWriter(path))
					{
						table.WriteXml(writer);
					}
					break;
			}
		}

		/// <summary>
		/// Converts a double value according to the ResultFileField rule (absolute, meter to foot...).
		/// </summary>
		public double XN(double value, ResultFileField rule)
		{
			// The absolute value is taken before unit conversion. For example, -2.5 with only
			// AbsValue set returns 2.5.
			if (rule.AbsValue)
				value = Math.Abs(value);

			if (rule.MeterToFoot)
				value = XGSLabData.UnitConverter.MetersToFeet(value, false);

			return value;
		}

		/// <summary>
		/// Any part outside the three handled values returns 0 rather than throwing.
		/// </summary>
		public double XN(System.Numerics.Complex value, ComplexPart part)
		{
			switch (part)
			{
				case ComplexPart.Magnitude:
					return System.Numerics.Complex.Abs(value);

				case ComplexPart.Real:
					return value.Real;

				case ComplexPart.Imaginary:
					return value.Imaginary;

				default:
					return 0;
			}
		}

		#endregion
	}
}
