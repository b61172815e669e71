using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using XGSLabData.db;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// A connection drawn as a line between the two conductors it joins (BVN.SoilEditorsGraphs, BVN.ColourCategories): from the
        /// "from" conductor's start (side greater than zero) or end to the "to" conductor's start or
        /// end, as CadManager's connection info takes them. Null when either conductor is not in the list.
        /// </summary>
        public static JLX O(Connections connection, List<Conductors> conductors)
        {
            Conductors from = conductors.FirstOrDefault(c => c.ID == connection.from_id);
            Conductors to = conductors.FirstOrDefault(c => c.ID == connection.to_id);
            if (from == null || to == null)
            {
                return null;
            }
            return connection.from_side > 0
                ? (connection.to_side > 0
                    ? new JLX(from.ly_Xs, from.ly_Ys, from.ly_Zs, to.ly_Xs, to.ly_Ys, to.ly_Zs)
                    : new JLX(from.ly_Xs, from.ly_Ys, from.ly_Zs, to.ly_Xe, to.ly_Ye, to.ly_Ze))
                : (connection.to_side > 0
                    ? new JLX(from.ly_Xe, from.ly_Ye, from.ly_Ze, to.ly_Xs, to.ly_Ys, to.ly_Zs)
                    : new JLX(from.ly_Xe, from.ly_Ye, from.ly_Ze, to.ly_Xe, to.ly_Ye, to.ly_Ze));
        }

        /// <summary>
        /// A cell's equation count (BVN.ColourCategories's totals): cables and hybrids count their stored ports,
        /// every other type its PortsOrCables (the readable NetsBase.EstimateEquationNumber).
        /// </summary>
        public static int O(NetsCell cell)
        {
            if (cell.IDType == 6)
            {
                return cell.NetsCable.First().NetsCablePorts.Count();
            }
            if (cell.IDType == 10)
            {
                return cell.NetsHybrid.First().NetsHybridPorts.Count();
            }
            return cell.PortsOrCables;
        }

        /// <summary>
        /// The time span and sample count of the time axis (BVN.Lines's spectrum-to-time step): the
        /// readable ClsCalcs.CalcCntSamples.
        /// </summary>
        public static void O(IApplication project, List<TimeSample> samples, TDParameter parameter, ref double span, ref int count)
        {
            XGSLab.Classes.Calculation.ClsCalcs.CalcCntSamples(project, samples, parameter, ref span, ref count);
        }

        /// <summary>
        /// A region's name, the key its potential (AN), magnetic (NN) and electric (XN) results are
        /// stored and loaded under (BVN.ResultScaling's rescaling passes it to the post-processor's ktw).
        /// </summary>
        public static string AN(this PpvAc region) => region.Name;

        /// <summary>The region's name for its magnetic results (see AN(PpvAc)).</summary>
        public static string NN(this PpvAc region) => region.Name;

        /// <summary>The region's name for its electric results (see AN(PpvAc)).</summary>
        public static string XN(this PpvAc region) => region.Name;

        public partial class IEN
        {
            /// <summary>
            /// Takes one of the group's ports (BVN.CableMatrix hands each cable port to its cable's group):
            /// its position and the cable's layer radii and materials.
            /// </summary>
            public void O<T>(IApplication project, NetsCell cell, T port)
            {
                // Which port and library values fill the group's fields is in no file.
                throw new NotSupportedException("BVN.IEN.O<T>(project, cell, port): the port-to-group rule is in no file");
            }
        }

        /// <summary>
        /// A new cell built from a template cell at (x, y) (BVN.NetsChains's cell replacement, which then
        /// sets the old cell's geometry, rotation and name on it).
        /// </summary>
        public static NetsCell JN(NetsCell template, IApplication project, double x, double y)
        {
            // How a cell and its component rows are built from a template is in no file.
            throw new NotSupportedException("BVN.JN(template, project, x, y): building a cell from a template is in no file");
        }

        /// <summary>Field kernel for a source above ground seen from a point above ground, with the mirrored and the scaled distances (BVN.SoilEditorsGraphs).</summary>
        public static Complex NN(HUX propagation, double frequency, double mirroredDistance, double scaledDistance, double depth, double sourceDepth)
        {
            // The kernel with two distances is in no file.
            throw new NotSupportedException("BVN.NN(HUX, ...): the two-distance field kernel is in no file");
        }

        /// <summary>Field kernel for a buried source seen from a buried point (BVN.SoilEditorsGraphs).</summary>
        public static Complex O(IApplication project, HUX propagation, double frequency, double distance)
        {
            // The kernel of a buried source at a buried point is in no file.
            throw new NotSupportedException("BVN.O(IApplication, HUX, double, double): the buried source field kernel is in no file");
        }
    }
}
