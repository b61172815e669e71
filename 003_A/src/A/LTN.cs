using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Numerics;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// Calculation data of a grounding simulation: the element counts, the per-element geometry
    /// and soil values (1-based, column 1), the coefficient matrices and the message lists, as
    /// CalculationManager, PIN and YVN read and write them. The methods that assemble the geometry, the soil
    /// data and the right-hand side from the project (O(simulator, ...), AN()) exist nowhere in
    /// the files: LTN.Steps.cs holds them, each stopping with NotSupportedException.
    /// </summary>
    public partial class LTN
    {
        /// <summary>Element counts: gir and gis are the two element sets, git the part of the second set before the third block.</summary>
        public int gir;
        public int gis;
        public int git;

        /// <summary>Element start (ghl, ghm, ghn) and end (gho, ghp, ghq) coordinates, lengths (ghr) and radii (ghs).</summary>
        public double[,] ghl;
        public double[,] ghm;
        public double[,] ghn;
        public double[,] gho;
        public double[,] ghp;
        public double[,] ghq;
        public double[,] ghr;
        public double[,] ghs;

        /// <summary>Per-element values handed to the integrals (ght, ghu, ghv, gio), the soil value of the element's medium (ghw) and the complex factor of its self term (gia).</summary>
        public double[,] ght;
        public double[,] ghu;
        public double[,] ghv;
        public double[,] gio;
        public Complex[,] ghw;
        public Complex[,] gia;

        /// <summary>Ring flag (ghk, positive for ring elements), soil zone id (ghe), ring id of each element (ghz, 0-based) and ring geometry: element radius QN, angle BN, ring diameter PN, screen values GN.</summary>
        public int[,] ghk;
        public int[,] ghe;
        public int[] ghz;
        public double[,] QN;
        public double[,] BN;
        public double[,] PN;
        public double[,] GN;

        /// <summary>Image coefficients of the soil model; gij[0] is the one of the surface.</summary>
        public Complex[] gij;

        /// <summary>Soil zones and soil layers of the run.</summary>
        public List<SoilZoneItems> gih = new List<SoilZoneItems>();
        public List<SoilLayerItems> gii = new List<SoilLayerItems>();

        /// <summary>The coefficient matrix (ghg) and its blocks between and within the element sets.</summary>
        public ComplexMatrix ghg;
        public ComplexMatrix ghh;
        public ComplexMatrix ghi;
        public ComplexMatrix FN;
        public ComplexMatrix UN;
        public ComplexMatrix JN;
        public ComplexMatrix XN;
        public ComplexMatrix EN;
        public ComplexMatrix CN;

        /// <summary>Ring couplings queued by the workers, added to the matrices once all ranges are done.</summary>
        public List<Tuple<int, int, Complex, bool>> gib = new List<Tuple<int, int, Complex, bool>>();

        /// <summary>Results of the run: GPR items (gie), impedances (gif) and protection devices (gig).</summary>
        public List<GPRItems> gie = new List<GPRItems>();
        public List<ZItems> gif = new List<ZItems>();
        public List<SPDItem> gig = new List<SPDItem>();

        /// <summary>The worker running the calculation, its kind, and whether a range failed.</summary>
        public BackgroundWorker gji;
        public DBCalcType ghb;
        public bool Error;

        /// <summary>Sets one coefficient of the matrix.</summary>
        public void O(int row, int column, Complex value)
        {
            ghg.set_O(row, column, value);
        }

        /// <summary>Error texts logged while the coefficients are built.</summary>
        public List<string> gjc = new List<string>();

        /// <summary>Simulation warnings.</summary>
        public List<string> gjd = new List<string>();

        /// <summary>Simulation errors.</summary>
        public List<string> gje = new List<string>();

        /// <summary>Simulation faults, each shown as a warning message.</summary>
        public List<string> gjf = new List<string>();

        /// <summary>
        /// The results of the calculation's parts (XGSLab MainWindow.AddPartResults stores them by name and
        /// shows them). No calculation in the files makes part results, so it stays empty.
        /// </summary>
        public List<PartResult> Parts = new List<PartResult>();
    }
}
