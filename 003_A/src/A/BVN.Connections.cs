/*
 * Helpers on the partial class BVN for working with a project's conductors and connections. XN
 * groups conductor endpoints that share exact coordinates into nodes and passes each link to CN,
 * which adds a Connections record to the project's local set unless the same link already exists
 * in either direction. kxj checks whether a conductor selection covers whole IDMain groups, and
 * one O overload toggles connection enablement with validation. The other O overload swaps unit
 * labels in layout groups and sets up unit editors, UN fills the four static library caches, and
 * the string overload of XN finds the highest number used in existing file names. XN, CN and the
 * connections overload of O catch exceptions and report them through VL.O.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraLayout;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using XGSLabGlobals;

namespace A
{
    public static partial class BVN
    {
        #region connections

        /// <summary>
        /// conecta conductores
        /// </summary>
        /// <param name="model"></param>
        /// <param name="conductors"></param>
        public static void XN(this IApplication model, List<Conductors> conductors = null) 
        {
            try
            {
                // When no list is passed, conductors come from YB.ksq(model); a null model or a
                // null result ends the method with no changes.
                if (conductors == null)
                {
                    conductors = model != null ? YB.ksq(model) : null;
                    if (conductors == null)
                        return;
                }
                List<OIN> vertices = new List<OIN>();
                List<OIN> nodes = new List<OIN>();
                int offset = 0;
                // Conductors whose IDMain is zero are dropped here, so only the remaining ones
                // produce vertices for the matching below.
                conductors = conductors.Where(o => o.IDMain != 0).ToList();
                foreach (Conductors conductor in conductors)
                {
                    if (conductor.IDMain != 0)
                    {
                        // offset is the distance from IDMain to ID; for example ID 57 with IDMain
                        // 50 gives 7, which is stored on both vertices of that conductor.
                        offset = conductor.ID - conductor.IDMain;
                    }
                    // Each conductor adds two vertices, its start (Initial true) and then its end
                    // (Initial false), numbered from the running count, so the conductor at index
                    // k yields vertices 2k+1 and 2k+2.
                    vertices.Add(new OIN(
                        vertices.Count + 1, 
                        conductor.ly_Xs, 
                        conductor.ly_Ys, 
                        conductor.ly_Zs,
                        conductor.ID,
                        true,
                        conductor.IDMain,offset,conductor.IdCond
                    ));
                    vertices.Add(new OIN(vertices.Count + 1, conductor.ly_Xe, conductor.ly_Ye, conductor.ly_Ze, conductor.ID, false, conductor.IDMain, offset, conductor.IdCond));
                }
                // A mark labels one coordinate group; a vertex that no earlier group has claimed
                // opens a new group with the next number.
                int mark = 1;
                foreach (OIN vertex in vertices)
                {
                    if (vertex.Mark == 0)
                        vertex.Mark = mark++;
                    // Every vertex at exactly the same X, Y and Z with IDManualCable of zero takes
                    // this vertex's mark. Its conductor goes into feg if the vertex is a start
                    // point or into fef if it is an end point. Equality is exact, so points that
                    // differ only by rounding are never joined.
                    foreach (OIN other in vertices.Where(o => o.X == vertex.X)
                        .Where(o => o.Y == vertex.Y)
                        .Where(o => o.Z == vertex.Z)
                        .Where(o => o.IDManualCable == 0)
                        .ToList()
                    )
                    {
                        other.Mark = vertex.Mark;
                        if (other.Initial)
                            vertex.feg.Add(other.Conductor);
                        else
                            vertex.fef.Add(other.Conductor);
                    }
                }
                // marks records which groups have already been examined, so each mark is handled
                // once, at its first vertex; vertex.O() then decides whether that group becomes a
                // node.
                List<int> marks = new List<int>();
                foreach (OIN vertex in vertices)
                {
                    if (marks.IndexOf(vertex.Mark) < 0)
                    {
                        marks.Add(vertex.Mark);
                        if(vertex.O())
                            nodes.Add(new OIN(
                                nodes.Count + 1, 
                                vertex
                            ));
                    }
                }
                // Inside a node, the first end-side conductor is linked to the first start-side
                // conductor with sides -1 and 1. Further end-side conductors are linked to the
                // first end-side one with -1,-1, and further start-side conductors to the first
                // start-side one with 1,1. Example: fef [3,5] and feg [4] give CN(3,4,-1,1) and
                // CN(3,5,-1,-1).
                foreach (OIN node in nodes)
                {
                    if (node.fef.Count > 0 && node.feg.Count > 0)
                        CN(model, node.fef[0], node.feg[0], -1, 1);
                    for (int index = 1; index < node.fef.Count; index++)
                    {
                        CN(model, node.fef[0], node.fef[index], -1, -1);
                    }
                    for (int index = 1; index < node.feg.Count; index++)
                    {
                        CN(model, node.feg[0], node.feg[index], 1, 1);
                    }
                }
                // YB.O(model, false) is called once, after every node's connections have been
                // queued.
                YB.O(model, false);
                
            }
            catch (Exception ex)
            {
                // The exception is reported with a message text and then swallowed, so callers get
                // no sign of failure.
                VL.O(GDN.O(304422), ex, null);
            }
        }

        /// <summary>
        /// crea y adiciona las conexiones de los conductores
        /// </summary>
        /// <param name="model"></param>
        /// <param name="fromId"></param>
        /// <param name="toId"></param>
        /// <param name="fromSide"></param>
        /// <param name="toSide"></param>
        public static void CN(IApplication model, int fromId, int toId ,int fromSide ,int toSide)
        {
            try
            {
                // This snapshot of the local Connections set, taken before the new record is
                // built, is what the duplicate check searches.
                List<Connections> existing = model.Project.ctx.Connections.Local.ToList();
                Connections connection = new Connections();
                connection.IDProject = model.Project.IDProject;
                connection.Enabled = true;
                connection.from_id = fromId;
                connection.to_id = toId;
                connection.from_side = fromSide;
                connection.to_side = toSide;
                connection.from_disconnect = false;
                connection.to_disconnect = false;
                // A match is the same link written either way round with its sides swapped to
                // suit, so 3 side -1 to 4 side 1 equals 4 side 1 to 3 side -1. If more than one
                // existing record matches, SingleOrDefault throws, and the catch leaves the new
                // connection unadded.
                Connections match = existing.SingleOrDefault(item =>
                    ( item.from_id == connection.from_id
                      && item.to_id == connection.to_id
                      && item.from_side == connection.from_side
                      && item.to_side==connection.to_side
                    )
                    ||(item.from_id==connection.to_id
                       && item.to_id==connection.from_id
                       &&item.from_side==connection.to_side
                       && item.to_side==connection.from_side
                    )
                );
                // The record is only added to the Local collection; nothing is saved here.
                if (match == null)
                    model.Project.ctx.Connections.Local.Add(connection);
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304473), ex, null);
            }
            
        }
        

        /// <summary>
        /// Returns true when, for every conductor with a positive IDMain, the passed list holds as
        /// many related conductors as the project holds with that IDMain. Conductors with IDMain of
        /// zero or less set true. An empty list returns false because result starts false, and the
        /// result of the last conductor checked is the one returned.
        /// </summary>
        public static bool kxj(IApplication model, List<Conductors> conductors)
        {
            bool result = false;
            foreach (Conductors conductor in conductors)
            {
                if (conductor.IDMain > 0)
                {
                    List<Conductors> all = model.Project.ctx.Conductors.Local.ToList();
                    // A conductor counts as related if its IDMain equals this conductor's ID, or
                    // if it shares this IDMain and matches at least one start or end coordinate
                    // exactly. The conductor itself meets the second condition.
                    int selected = conductors.Where(o=>o.IDMain==conductor.ID 
                                         ||
                                         (
                                             o.IDMain==conductor.IDMain
                                             && (o.ly_Xs==conductor.ly_Xs
                                                 ||o.ly_Ys==conductor.ly_Ys
                                                 ||o.ly_Zs==conductor.ly_Zs
                                                 ||o.ly_Xe==conductor.ly_Xe
                                                 ||o.ly_Ye==conductor.ly_Ye
                                                 ||o.ly_Ze==conductor.ly_Ze
                                             )
                                         )
                    ).Count(); 
                    // Example: if 3 related conductors are selected and the project has 3 with
                    // that IDMain, the check passes; with 2 of 3 the method returns false at once.
                    int total = all.Where(o=>o.IDMain==conductor.IDMain).Count();
                    result = selected == total;
                    if (!result)
                        return result;
                }
                else
                {
                    result = true;
                }
                
            }
            return result;
        }
        #endregion connections

        #region materiales
        /// <summary>
        /// Cached copies of the project's library tables, filled together by UN; until assigned
        /// they are null.
        /// </summary>
        internal static List<XGSLabData.db.LibMaterials> fdm;
        internal static List<XGSLabData.db.LibConductors> fdn;
        internal static List<XGSLabData.db.LibLines> fdo;
        internal static List<XGSLabData.db.LibCables> fdp;

        public static void UN(IApplication model)
        {
            fdm = model.Project.ctx.LibMaterials.Local.ToList();
            fdn = model.Project.ctx.LibConductors.Local.ToList();
            fdo = model.Project.ctx.LibLines.Local.ToList();
            fdp = model.Project.ctx.LibCables.Local.ToList();
        }
        #endregion materiales

        #region VISUAL

        /// <summary>
        /// deshabilita o habilita Connections
        /// </summary>
        /// <param name="connections"></param>
        /// <param name="conductors"></param>
        /// <param name="messages"></param>
        public static bool O(this List<Connections> connections, List<Conductors> conductors, Translator messages)
        {
            bool result;
            try
            {
                List<Conductors> list = conductors;
                // Enabled connections are simply disabled. A disabled connection is enabled only
                // if neither end conductor has source_type set and both ends are found and
                // enabled. The first failed check shows a message and returns false right away, so
                // connections earlier in the list keep their new state.
                foreach (Connections connection in connections)
                {
                    if (connection.Enabled == false)
                    {
                        // SingleOrDefault throws if two conductors share an ID, and the catch
                        // turns that into a false result.
                        Conductors from = list.SingleOrDefault(f => f.ID == connection.from_id);
                        Conductors to = list.SingleOrDefault(f => f.ID == connection.to_id);
                        if (from != null && from.source_type)
                        {
                            VL.NN(messages.O(GDN.O(96981),from.idx));
                            result = false;
                            return result;
                        }
                        if(to!=null&& to.source_type)
                        {
                            VL.NN(messages.O(GDN.O(96981),to.idx));
                            result = false;
                            return result;
                        }
                        // If either end conductor is missing from the list, the connection stays
                        // disabled and no message is shown.
                        if (from != null && to != null)
                        {
                            if(!from.Enabled || !to.Enabled)
                            {
                                VL.NN(messages.O( GDN.O(98628)));
                                result = false;
                                return result;
                            }
                            else
                            {
                                connection.Enabled = !connection.Enabled;
                            }
                        }
                            
                    }
                    else
                    {
                        connection.Enabled = !connection.Enabled;
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304510), ex, null);
                result = false;
            }
            return result;
        }
        #endregion VISUAL

        #region UTIL

        public static void O(PRIROBEXLibrary.Enums.ProjectUnits units, List<UnitControlEntry> entries, List<LayoutControlGroup> groups) 
        {

            // Pairs of label texts, with the key used under metric units and the value under the
            // other system. toMetric inverts the pairs, which needs every value to be unique, or
            // ToDictionary throws.
            Dictionary<String, String> toImperial = new Dictionary<string, string>
            {
                { GDN.O(95461), GDN.O(95468) },
                { GDN.O(95475), GDN.O(95480) },
                { GDN.O(304545), GDN.O(304554) },
                { GDN.O(304565), GDN.O(304578) },
                { GDN.O(304589), GDN.O(304598) },
                { GDN.O(304613), GDN.O(304624) },
                { GDN.O(304637), GDN.O(304644) },
                { GDN.O(304651), GDN.O(304656) },
                { GDN.O(304665), GDN.O(304674) },
                { GDN.O(304685), GDN.O(304696) },
                { GDN.O(304709), GDN.O(304718) },
                { GDN.O(304729), GDN.O(304740) }
            };
            Dictionary<String, String> toMetric = toImperial.ToDictionary(o => o.Value, o => o.Key);

            bool isMetric = units == ProjectUnits.Metric;
            // A non-metric project gets the imperial texts and a metric project the metric ones,
            // so labels are always rewritten toward the current units.
            Dictionary<string, string> replacements = !isMetric ? toImperial : toMetric;
            foreach (LayoutControlGroup group in groups)
            {
                foreach (object item in group.Items)
                {
                    foreach (KeyValuePair<string, string> pair in replacements)
                    {
                        // Only EmptySpaceItem texts are rewritten. The pairs are applied one after
                        // another with Replace, which changes every occurrence, so text produced
                        // by one pair can still be changed by a later pair.
                        if (item is EmptySpaceItem)
                        {
                            EmptySpaceItem space = item as EmptySpaceItem;
                            if (space.Text.Contains(pair.Key))
                            {
                                space.Text = (item as EmptySpaceItem).Text.Replace(pair.Key, pair.Value);
                            }
                        }
                        
                    }
                }
                // Without entries, the labels of every group are still rewritten, but editor setup
                // is skipped.
                if (entries == null)
                    continue;
                // Only entries whose VN flag is set are configured. This runs once per group, so
                // with several groups the same entries are set again with the same values.
                foreach (UnitControlEntry entry in entries.Where(o=>o.VN).ToList())
                {
                    UnitTextEdit textEdit = entry.Item as UnitTextEdit;
                    if (textEdit != null)
                    {
                        textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        textEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
                        textEdit.O = isMetric ? EJ.Default : entry.Type;
                        textEdit.O = entry.Translation;
                        textEdit.AN = entry.Multiply;
                    }
                    else
                    {
                        // A combo editor gets the same numeric display format, the unit type
                        // (EJ.Default for metric, the entry's Type otherwise), the translation and
                        // the multiply value as the text editor branch.
                        UnitComboBoxEdit comboEdit = entry.Item as UnitComboBoxEdit;
                        if (comboEdit != null)
                        {
                            comboEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            comboEdit.Properties.DisplayFormat.FormatString = GDN.O(9039);
                            comboEdit.InputUnitType = isMetric ? EJ.Default : entry.Type;
                            comboEdit.TranslationValue = entry.Translation;
                            comboEdit.MultiplyValue = entry.Multiply;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gera el contador para arhivos nuevos
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int XN(string prefix, IApplication model)
        {
            // Returns the highest number left over once the prefix and the extension are removed
            // from matching file names in model.Project.CN. It returns 0 when the folder does not
            // exist or no name qualifies.
            int max = 0;
            if (Directory.Exists(model.Project.CN))
            {
                string extension = GDN.O(39506);
                string[] files = Directory.GetFiles(model.Project.CN, GDN.O(27005) + extension);
                foreach (string file in files)
                {
                    string name = Path.GetFileName(file);
                    if (name.Contains(prefix))
                    {
                        // Replace removes every occurrence of the prefix, not only a leading one;
                        // for example, prefix "run_" and a remaining "run_12" give 12 after the
                        // extension is removed.
                        name = name.Replace(prefix, "");
                        name = name.Replace(extension, "");
                        // Names whose remainder is not a plain integer are skipped.
                        int number;
                        if (!Int32.TryParse(name, out number))
                            continue;
                        if (number > max)
                            max = number;
                    }
                }
            }
            return max;
        }
        #endregion UTILITY
    }
}
