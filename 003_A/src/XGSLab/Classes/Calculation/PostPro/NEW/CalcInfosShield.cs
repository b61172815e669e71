/*
 * Copies the shield results held in project.PostPro.AC_Shield into a serializable snapshot, and
 * writes such a snapshot back into a project. O reads the project settings and turns the result
 * grids (2D arrays) into jagged float and int lists. AN finds the project's calculation region and
 * runs VQN.NN on the project. It then resizes the AC_Shield arrays and fills them from the lists.
 * Both O and AN end by building a TCX box from the grid corners and passing it with AC_Shield to
 * BVN.O. The two IExport scale and georeference methods do nothing.
 */
using System;
using A;
using PRIROBEXLibrary.Classes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace XGSLab.Classes.Calculation.PostPro.NEW
{


    [DesignerCategory("code")]
    [Serializable]
    public class CalcInfosShield : MTN, IExport, CalcInfosBase {
        /// <summary>
        /// Name falls back to HFX.IL when the region has no name, and a new CalcRegion is built
        /// from the argument rather than storing that object.
        /// </summary>
        public CalcInfosShield(CalcRegion calcRegion) {
            Name = calcRegion.Name ?? HFX.IL;
            CalcRegion = new CalcRegion(calcRegion);
        }

        /// <summary>
        /// X, Y, H0, H1 and Rif0 are row-major jagged copies of AC_Shield grids that share one
        /// shape: element [j][k] here matches [j, k] there.
        /// </summary>
        public List<List<float>> X { get; set; } = new List<List<float>>();
        public List<List<float>> Y { get; set; } = new List<List<float>>();
        public List<List<float>> H0 { get; set; } = new List<List<float>>();
        public List<List<float>> H1 { get; set; } = new List<List<float>>();
        public List<List<int>> Rif0 { get; set; } = new List<List<int>>();
        /// <summary>
        /// After O or AN these hold the same list objects as AC_Shield.Idx_Rif and
        /// AC_Shield.NotProtectedPts, not element copies, so a change through either side shows in
        /// both.
        /// </summary>
        public List<int[]> IdxRif { get; set; } = new List<int[]>();
        public List<float[]> NotProtectedPts { get; set; } = new List<float[]>();

        public List<List<float>> PtShield { get; set; } = new List<List<float>>();
        public List<List<float>> PtStructure { get; set; } = new List<List<float>>();
        public List<List<float>> PtStructureTot { get; set; } = new List<List<float>>();

        public CalcRegion CalcRegion { get; set; } = new CalcRegion();

        #region |   PROPS   |

        /// <summary>
        /// O fills these header fields, and AN reads none of them.
        /// </summary>
        public string Name { get; set; }
        public DateTime CalculationTime { get; set; }
        public EnumPPRes CalcTyp { get; set; }
        public string ProjectName { get; set; }
        public bool IsArea { get; set; }
        public string Description { get; set; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public bool IsMetric { get; set; }
        public int DbVersion { get; set; }

        #endregion |   PROPS   |

        #region |   CALC INFO   |

        /// <summary>
        /// Project settings, calculation time, type and name are stored before the H1 null check,
        /// so the header is filled even when there are no grid results.
        /// </summary>
        public void O(IApplication project, EnumPPRes calcTyp)
        {
            XmlExportParams projectSettings = YB.kru(project);

            TranslationX = projectSettings.TranslationX;
            TranslationY = projectSettings.TranslationY;
            DbVersion = projectSettings.DbVersion;
            IsMetric = projectSettings.IsMetric;

            ProjectInfo projectInfo = YB.krv(project);
            CalculationTime = projectInfo.LastCalcSaved.Value;

            CalcTyp = calcTyp;
            ProjectName = project.Project.ProjectName;

            // With no H1 grid the method returns early: every list stays as it was and no box is
            // built.
            if (project.PostPro.AC_Shield.H1 == null)
                return;

            // The bounds come from H1 alone, and X, Y, H0 and Rif0 are read with the same bounds.
            // For example, a 3×4 H1 gives 3 rows of 4 values in each of the five lists.
            int numRow = project.PostPro.AC_Shield.H1.GetLength(0);
            int numCol = project.PostPro.AC_Shield.H1.GetLength(1);

            int numIdx_Rif = project.PostPro.AC_Shield.Idx_Rif.Count();
            int numNotProtPt = project.PostPro.AC_Shield.NotProtectedPts.Count();

            // Rows are appended and the lists are never cleared, so calling O twice on one object
            // leaves twice the rows.
            for (int j = 0; j < numRow; j++)
            {
                H1.Add(new List<float>());
                X.Add(new List<float>());
                Y.Add(new List<float>());
                H0.Add(new List<float>());
                Rif0.Add(new List<int>());

                for (int k = 0; k < numCol; k++)
                {
                    X[j].Add(project.PostPro.AC_Shield.X[j, k]);
                    Y[j].Add(project.PostPro.AC_Shield.Y[j, k]);
                    H0[j].Add(project.PostPro.AC_Shield.H0[j, k]);
                    H1[j].Add(project.PostPro.AC_Shield.H1[j, k]);
                    Rif0[j].Add(project.PostPro.AC_Shield.Rif0[j, k]);
                }
            }

            // IdxRif takes AC_Shield's list only when that list has at least one item; when it is
            // empty the loop body never runs and IdxRif keeps its earlier list.
            for (int i = 0; i < numIdx_Rif; i++)
            {
                IdxRif = (project.PostPro.AC_Shield.Idx_Rif);
            }

            for (int i = 0; i < numNotProtPt; i++)
            {
                NotProtectedPts = (project.PostPro.AC_Shield.NotProtectedPts);
            }

            // Each point grid is copied with its own dimensions, which need not match H1. Unlike
            // H1, these grids are not checked for null.
            int numRowPtS = project.PostPro.AC_Shield.PtShield.GetLength(0);
            int numColPtS = project.PostPro.AC_Shield.PtShield.GetLength(1);
            for (int j = 0; j < numRowPtS; j++)
            {
                PtShield.Add(new List<float>());
                for (int k = 0; k < numColPtS; k++)
                {
                    PtShield[j].Add(project.PostPro.AC_Shield.PtShield[j, k]);
                }
            }

            // Same row-by-row copy as for PtShield, using PtStructure's own bounds.
            int numRowPtStr = project.PostPro.AC_Shield.PtStructure.GetLength(0);
            int numColPtStr = project.PostPro.AC_Shield.PtStructure.GetLength(1);
            for (int j = 0; j < numRowPtStr; j++)
            {
                PtStructure.Add(new List<float>());
                for (int k = 0; k < numColPtStr; k++)
                {
                    PtStructure[j].Add(project.PostPro.AC_Shield.PtStructure[j, k]);
                }
            }

            // Same copy again, using PtStructureTot's bounds.
            int numRowPtStrTot = project.PostPro.AC_Shield.PtStructureTot.GetLength(0);
            int numColPtStrTot = project.PostPro.AC_Shield.PtStructureTot.GetLength(1);
            for (int j = 0; j < numRowPtStrTot; j++)
            {
                PtStructureTot.Add(new List<float>());
                for (int k = 0; k < numColPtStrTot; k++)
                {
                    PtStructureTot[j].Add(project.PostPro.AC_Shield.PtStructureTot[j, k]);
                }
            }


            //
            //  BOX IN PLANE
            //  

            var calcBox = new TCX("", project.PostPro.AC_Shield.X[0, 0], project.PostPro.AC_Shield.Y[0, 0],
                        project.PostPro.AC_Shield.X[0, 0], project.PostPro.AC_Shield.Y[0, 0],
                        0, 0, 0, 
                        Math.Abs(project.PostPro.AC_Shield.X[project.PostPro.AC_Shield.X.GetLength(0) - 1, 0] - project.PostPro.AC_Shield.X[0, 0]),
                        Math.Abs(project.PostPro.AC_Shield.Y[0, project.PostPro.AC_Shield.Y.GetLength(1) - 1] - project.PostPro.AC_Shield.Y[0, 0]),
                        CalcRegion.StepL, CalcRegion.StepL, 0);

            // The box has its origin at grid point [0, 0], given twice. Its length is |X[lastRow,
            // 0] − X[0, 0]| and its width is |Y[0, lastCol] − Y[0, 0]|, with CalcRegion.StepL as
            // the step in both directions. For example, X running from 10 to 60 down the first
            // column gives a length of 50. Reading [0, 0] needs a grid with at least one point.
            BVN.O(project.PostPro.AC_Shield, calcBox);
        }

        #endregion |   CALC INFO   |

        #region |   EXTRACT DATA   |


        /// <summary>
        /// Rebuilds AC_Shield from this snapshot; it needs the lists filled, usually by O.
        /// </summary>
        public void AN(IApplication project)
        {
            try
            {
                // If no region is found, an exception is thrown with the text from GDN.O(322869)
                // and nothing in the project is changed.
                CalcRegion region = YB.O(project, HFX.IL, 4);

                if (region == null)
                {
                    throw new Exception(GDN.O(322869));
                }

                // This snapshot's CalcRegion is applied to the project region before the clean-up,
                // and that region's StepL is later used for the box.
                CalcRegion.CopyPropertiesTo(region);

                #region clean

                // Runs before any AC_Shield array is resized or filled.
                VQN.NN(project);

                #endregion

                // The column count comes from the first H1 row, and every row of all five grids is
                // indexed up to it. An empty H1 gives a 0×0 size.
                int numRow = H1.Count;
                int numCol = 0;
                if (numRow > 0) {
                    numCol = this.H1[0].Count;
                }

                // The sizing call comes before the writes, which index [j, k] up to numRow − 1 and
                // numCol − 1.
                project.PostPro.AC_Shield.O(numRow, numCol);
                for (int j = 0; j < numRow; j++)
                {
                    for (int k = 0; k < numCol; k++) {
                        project.PostPro.AC_Shield.H1[j, k] = H1[j][k];
                        project.PostPro.AC_Shield.H0[j, k] = H0[j][k];
                        project.PostPro.AC_Shield.X[j, k] = X[j][k];
                        project.PostPro.AC_Shield.Y[j, k] = Y[j][k];
                        project.PostPro.AC_Shield.Rif0[j, k] = Rif0[j][k];
                    }
                }

                // These are reference assignments, so AC_Shield and this snapshot share the lists
                // afterwards.
                project.PostPro.AC_Shield.Idx_Rif = IdxRif;

                project.PostPro.AC_Shield.NotProtectedPts = NotProtectedPts;

                int numRowPtS = PtShield.Count;
                int numColPtS = 0;
                if (numRowPtS > 0)
                {
                    numColPtS = PtShield[0].Count;
                }
                // Each point grid gets its own sizing call (AN, NN, XN) from its own list
                // dimensions before it is filled.
                project.PostPro.AC_Shield.AN(numRowPtS, numColPtS);
                for (int j = 0; j < numRowPtS; j++)
                {
                    for (int k = 0; k < numColPtS; k++)
                    {
                        project.PostPro.AC_Shield.PtShield[j, k] = PtShield[j][k];
                    }
                }

                int numRowPtStr = PtStructure.Count;
                int numColPtStr = 0;
                if (numRowPtStr > 0)
                {
                    numColPtStr = PtStructure[0].Count;
                }
                // PtStructure is sized and filled the same way, with NN.
                project.PostPro.AC_Shield.NN(numRowPtStr, numColPtStr);
                for (int j = 0; j < numRowPtStr; j++)
                {
                    for (int k = 0; k < numColPtStr; k++)
                    {
                        project.PostPro.AC_Shield.PtStructure[j, k] = PtStructure[j][k];
                    }
                }

                int numRowPtStrTot = PtStructureTot.Count;
                int numColPtStrTot = 0;
                if (numRowPtStrTot > 0)
                {
                    numColPtStrTot = PtStructureTot[0].Count;
                }
                // PtStructureTot is sized and filled the same way, with XN.
                project.PostPro.AC_Shield.XN(numRowPtStrTot, numColPtStrTot);
                for (int j = 0; j < numRowPtStrTot; j++)
                {
                    for (int k = 0; k < numColPtStrTot; k++)
                    {
                        project.PostPro.AC_Shield.PtStructureTot[j, k] = PtStructureTot[j][k];
                    }
                }

                //
                //  BOX IN PLANE
                //

                var calcBox = new TCX("", project.PostPro.AC_Shield.X[0, 0], project.PostPro.AC_Shield.Y[0, 0],
                            project.PostPro.AC_Shield.X[0, 0], project.PostPro.AC_Shield.Y[0, 0],
                            0, 0, 0,
                            Math.Abs(project.PostPro.AC_Shield.X[project.PostPro.AC_Shield.X.GetLength(0) - 1, 0] - project.PostPro.AC_Shield.X[0, 0]),
                            Math.Abs(project.PostPro.AC_Shield.Y[0, project.PostPro.AC_Shield.Y.GetLength(1) - 1] - project.PostPro.AC_Shield.Y[0, 0]),
                            region.StepL, region.StepL, 0);

                // The box is built as in O, except that the step comes from the project region
                // found above instead of this snapshot's CalcRegion.
                BVN.O(project.PostPro.AC_Shield, calcBox);
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
        }

        #endregion |   EXTRACT DATA   |

        /// <summary>IExport: as in CalcInfosEF/MF/TSV, the stored record is left as it is.</summary>
        public void ApplyScaleAndGeoref()
        {
        }

        /// <summary>
        /// Also does nothing; the optional translation arguments default to 0 and are ignored.
        /// </summary>
        public void RemoveScaleAndGeoref(double currProjTraslX = 0, double currProjTraslY = 0)
        {
        }
    }
}
