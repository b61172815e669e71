/*
 * Fills DevExpress combo boxes from the project's in-memory library collections (conductors,
 * cables, lines, supports), maps the library combo's text back to a CondLib value, and finds the
 * connection joining two conductors. It also picks a soil layer index for a depth, and sets or
 * clears reference points at a conductor's start or end while adding or removing GPRItems entries
 * in main.Results.gef. The rest fills checked combos and builds chart step sizes and axis titles.
 * The library methods compare combo text against the same four localized labels, so those labels
 * must stay identical across methods. Most methods catch exceptions, report them through VL.O with
 * a message key and return quietly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.XtraEditors;
using XGSLab;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Enums;

#region ALL CODE EXEPT PUBLIC CLASSES!!!
namespace A
{
    public static partial class BVN
    {

        /// <summary>
        /// Fills itemCombo with the descriptions of entries from the library named by libCombo.Text
        /// whose IdCondType equals the position of conType in ConTypeMap. When filter is true, only
        /// Favorite entries remain. The first description is selected when any exist.
        /// </summary>
        public static void O(string conType, IApplication main, ComboBoxEdit libCombo, ComboBoxEdit itemCombo, bool filter)
        {

     


            try
            {
     
                // An empty conType returns before itemCombo is cleared, so its previous items stay
                // in place.
                if (conType == "")
                    return;


                // Position of the description in ConTypeMap, used as the IdCondType code. This
                // assumes the map's order matches the stored codes. An unknown description gives
                // -1, which matches no entry.
                int tmpSel = main.Properties.Lang.ConTypeMap.Select(xx => xx.Description).ToList().IndexOf(conType);
                // item stays empty when libCombo.Text matches none of the four labels, so the
                // combo ends up cleared with nothing selected.
                List<string> item = new List<string> ();
                List<LibConductors> Con_lib = new List<LibConductors>();
                List<LibCables> Cab_lib = new List<LibCables>();
                List<LibLines> Lines_lib = new List<LibLines>();
                List<LibSC> SC_lib = new List<LibSC>();

                // Clearing happens before the branch, so every call past the empty check starts
                // from an empty list.
                itemCombo.Properties.Items.Clear();

                if (libCombo.Text == ((MainApplication)main).O.O(GDN.O(95074))) //CONDUCTORS
                {
                    // Filtering runs over the context's Local collection, which holds entries
                    // already in memory, not a fresh database query.
                    Con_lib = main.Project.ctx.LibConductors.Local.Where(xx => xx.IdCondType == tmpSel).ToList();

          
                    // The favorite filter narrows the list already filtered by type, so an entry
                    // must pass both tests.
                    if (filter)
                    {
                    Con_lib = Con_lib.Where(xx => xx.Favorite).ToList();
 
                    }
            
                    // Descriptions keep the collection's order, and that order becomes the combo's
                    // order.
                    if (Con_lib.Count > 0)
                    item = Con_lib.Select(xx => xx.Description).ToList();


                }
                else if (libCombo.Text == ((MainApplication)main).O.O(GDN.O(95097))) //CABLES
                {
                    Cab_lib= main.Project.ctx.LibCables.Local.Where(xx => xx.IdCondType == tmpSel).ToList();

                    if (filter)
                    {
                        Cab_lib = Cab_lib.Where(xx => xx.Favorite).ToList();

                    }

                    if (Cab_lib.Count > 0)
                    item = Cab_lib.Select(xx => xx.Description).ToList();


                }

                else if (libCombo.Text == ((MainApplication)main).O.O(GDN.O(95120))) //LINES
                {
                    Lines_lib = main.Project.ctx.LibLines.Local.Where(xx => xx.IdCondType == tmpSel).ToList();

                    if (filter)
                    {
                        Lines_lib = Lines_lib.Where(xx => xx.Favorite).ToList();
                    }
                    
                    if (Lines_lib.Count > 0)
                    item = Lines_lib.Select(xx => xx.Description).ToList();


                }

                else if (libCombo.Text == ((MainApplication)main).O.O(GDN.O(17442))) //SUPPORTS
                {
                    SC_lib = main.Project.ctx.LibSC.Local.Where(xx => xx.IdCondType == tmpSel).ToList();
                    if (filter)
                    {
                        SC_lib = SC_lib.Where(xx => xx.Favorite).ToList();

                    }

                    if (SC_lib.Count > 0)
                    item = SC_lib.Select(xx => xx.Description).ToList();


                }

                // Setting SelectedIndex to 0 selects the first description, which can raise the
                // combo's selection-changed handlers.
                if (item.Count > 0)
                {
                    itemCombo.Properties.Items.AddRange(item);
                    itemCombo.Refresh();
                    itemCombo.SelectedIndex = 0;



                }

            }
            catch(Exception Ex)
            {
                // Any exception, including a failed cast of main to MainApplication, is reported
                // here and swallowed. itemCombo may then be left cleared.
                VL.O(GDN.O(303934), Ex, null);
            }



        }


        /// <summary>
        /// Maps the library combo text to a CondLib value by comparing it with the same four labels
        /// used when filling the item combo. Empty or unmatched text returns (CondLib)0.
        /// </summary>
        public static CondLib kxq(IApplication main, string text)
        {

            // (CondLib)0 is the fallback result for empty or unrecognized text.
            CondLib tmpLib = (CondLib)0;

            if (text == "")
                return tmpLib;


            // Slot 0 holds an empty string so that indices 1 to 4 line up with the four library
            // labels. Empty text has already returned, so slot 0 is never compared.
            List<string> item = new List<string>()
            {
                "",
                ((MainApplication)main).O.O(GDN.O(95074)),
                ((MainApplication)main).O.O(GDN.O(95097)),
                ((MainApplication)main).O.O(GDN.O(95120)),
                ((MainApplication)main).O.O(GDN.O(17442))
            };

            if (text == item[1])
            {
                tmpLib = CondLib.Conductors;

            }
            else if (text == item[2])
            {
                tmpLib = CondLib.Cables;
            }
            else if (text == item[3])
            {
                tmpLib = CondLib.Lines;
            }
            else if (text == item[4])
            {
                tmpLib = CondLib.Supports;
            }


            return tmpLib;
        }


        /// <summary>
        /// Fills combo with one ConTypeMap description for each distinct IdCondType in the chosen
        /// library, in first-seen order. For example, conductors with IdCondType 2, 0, 2 give two
        /// entries: the description for CType 2, then the one for 0.
        /// </summary>
        public static void O(IApplication main, CondLib lib, ComboBoxEdit combo)

        {
            try
            {


                List<int>
                    tmpSection1;
                List<string>
                    item = new List<string>();



                // The combo is cleared even when lib matches none of the four branches, which
                // leaves it empty.
                combo.Properties.Items.Clear();

                if (lib == CondLib.Conductors)
                {

                    tmpSection1 = main.Project.ctx.LibConductors.Local.Select(x => x.IdCondType).Distinct().ToList();




                    // Each IdCondType needs exactly one ConTypeMap entry. A duplicate makes
                    // SingleOrDefault throw, and a missing one gives null, which throws on
                    // .Description. Either exception is caught below.
                    foreach (int i in tmpSection1)
                        item.Add(main.Properties.Lang.ConTypeMap.Where(x => x.CType == i).SingleOrDefault().Description);




                }
                else if (lib == CondLib.Cables)
                {

                    tmpSection1 = main.Project.ctx.LibCables.Local.Select(x => x.IdCondType).Distinct().ToList();


                    foreach (int i in tmpSection1)
                        item.Add(main.Properties.Lang.ConTypeMap.Where(x => x.CType == i).SingleOrDefault().Description);
                }
                else if (lib == CondLib.Lines)
                {

                    tmpSection1 = main.Project.ctx.LibLines.Local.Select(x => x.IdCondType).Distinct().ToList();


                    foreach (int i in tmpSection1)
                        item.Add(main.Properties.Lang.ConTypeMap.Where(x => x.CType == i).SingleOrDefault().Description);
                }
                else if (lib == CondLib.Supports)
                {

                    tmpSection1 = main.Project.ctx.LibSC.Local.Select(x => x.IdCondType).Distinct().ToList();


                    foreach (int i in tmpSection1)
                        item.Add(main.Properties.Lang.ConTypeMap.Where(x => x.CType == i).SingleOrDefault().Description);

                }

                // Items are added only after every lookup succeeds, so a failed lookup leaves the
                // combo empty rather than partly filled.
                combo.Properties.Items.AddRange(item);
                combo.Refresh();
                combo.SelectedIndex = 0;



            }

            catch(Exception Ex)
            {
                VL.O(GDN.O(303983), Ex, null);
            }




        }

        /// <summary>
        /// Returns the first connection whose endpoints are the two conductors' IDs, in either
        /// direction. It returns null when no connection exists, none matches, or an exception
        /// occurs.
        /// </summary>
        public static XGSLabData.db.Connections O(IApplication main, Conductors first, Conductors second)
        {


            try
            {
                // Results from YB.kss come before those from YB.ktc, so a match in the first list
                // wins over one in the second.
                var tmpConnNode = YB.kss(main).Concat(YB.ktc(main));

                var tmpCon = tmpConnNode.ToList();





                if (tmpCon.Count == 0)

                {


                    return null;


                }



                foreach (var item in tmpCon)
                {


                    // && binds tighter than ||, so the test reads (first to second) or (second to
                    // first). With first.ID 7 and second.ID 9, both 7→9 and 9→7 match.
                    if (item.from_id == first.ID && item.to_id == second.ID || item.from_id == second.ID && item.to_id == first.ID)

                        return item;

                }

              
                return null;

                





            }



            catch(Exception Ex)
            {

                VL.O(GDN.O(304024), Ex, null);
                return null;

            }



        }


        /// <summary>
        /// Returns the idx of the first layer, in list order, whose z is greater than depth. A
        /// negative depth takes the first layer's idx. For layers (z 1.5, idx 1) and (z 4, idx 2):
        /// depth 2 gives 2, depth 5 gives 0. An empty list also gives 0.
        /// </summary>
        public static int O(double depth, List<SoilLayerItems> layers)
        {
            int tmpIdx = 0;
            foreach (var item in layers)
            {

                if (depth < .0)
                {
                    tmpIdx = item.idx;
                    break;
                }
                else if (depth < item.z)
                {
                    tmpIdx = item.idx;
                    break;
                }
   
            }

            return tmpIdx;
        }



        #region Joint ACTION


        /// <summary>
        /// Actualiza elementos conecatdos a un nodo
        /// </summary>
        public static void O(IApplication main, List<XGSLab.ElementEx> elements, Conductors node, bool atStart)
        {
            // ee is the element at the chosen end of the element list. It stays null when elements
            // is empty, which sends control to the toggle branches near the end.
            ElementEx ee = null;

       
            try
            {
                List<Conductors> tmpC;
                GPRItems tmpGE;
                List<XGSLab.ElementEx> tmpEl = new List<XGSLab.ElementEx>();
                List<XGSLab.ElementEx> tmpEL = new List<XGSLab.ElementEx>();
                // Segments are fetched up front so that the matching segment's el_ref flags can
                // mirror the node's flags.
                List<Segments> tmpSegs = YB.ksr(main);

                //Encontrar el extremo del nodo
                if (elements.Count > 0)
                {
                    if (atStart)
                        ee = elements.First();
                    else
                        ee = elements.Last();
                }
                //Si no hay un tramo seleccionado coger último
                if (node == null)
                {
                    if (ee != null)
                    {
                        tmpC = YB.ksq(main);
                        // Without a node, the conductor is found by matching its idx to ee.C. If
                        // no element exists either, node stays null and the OnElements lookup
                        // below throws into the catch.
                        node = tmpC.SingleOrDefault(x => x.idx == ee.C);
                    }
                }
                //se actualina la lista de referncia a todos los elementos

                tmpEl = main.OnElements.Where(x => x.C == node.idx).ToList();





                // With an element at hand, the code either creates a GPR reference point or
                // removes the existing one, depending on the node's flag at that end.
                if (ee != null)
                {
                    // A point is added when ee is the node's first element and el_refStart is
                    // false, or its last element and el_refEnd is false. The end case requires
                    // more than one element, because a single element is both first and last and
                    // counts only as the start.
                    if ((node.el_refStart == false && ee == tmpEl.First()) || (node.el_refEnd == false && ee == tmpEl.Last() && tmpEl.Count > 1))
                    {
                        double tmpRT = .0;
                        double tmpMagn = .0;
                        // EE gathers every element on ee's conductor. Their currents are summed to
                        // give the total current injected at this point.
                        List<ElementEx> EE = main.OnElements.Where(x => x.C == ee.C).ToList();
                        // tmpCompV2g and tmpCompJg stay zero, so the GPR entry records magnitude 0
                        // and the XL.O of a zero phase for those fields.
                        System.Numerics.Complex tmpCompV2g = new System.Numerics.Complex(.0, .0);
                        System.Numerics.Complex tmpCompJg = new System.Numerics.Complex(.0, .0); ;
                        System.Numerics.Complex tmpCompVg = new System.Numerics.Complex(ee.el_V_Re, ee.el_V_Im);
                        double tmpSumRe;
                        double tmpSumIm;


                        tmpSumRe = EE.Sum(x => x.el_J_Re);
                        tmpSumIm = EE.Sum(x => x.el_J_Im);



                        System.Numerics.Complex tmpCompJtot = new System.Numerics.Complex(tmpSumRe, tmpSumIm);
                        double tmpX1;
                        double tmpY1;
                        double tmpZ1;


                        // The reference point's coordinates are the midpoint of the element's
                        // start and end.
                        tmpX1 = (ee.ly_xs + ee.ly_xe) / 2;
                        tmpY1 = (ee.ly_ys + ee.ly_ye) / 2;
                        tmpZ1 = (ee.ly_zs + ee.ly_ze) / 2;

                        //Calcular Resistencia vista
                        if (tmpCompJtot.Magnitude < 0.00000001)
                        {
                            // A near-zero total current makes the seen resistance and its angle
                            // infinite. A magnitude of exactly 1e-8 matches neither branch and
                            // leaves both at zero.
                            tmpRT = double.PositiveInfinity;
                            tmpMagn = double.PositiveInfinity;
                        }
                        else if (tmpCompJtot.Magnitude > 0.00000001)
                        {
                            // The seen resistance is |V| / |Jtot|, so |V| = 10 and |Jtot| = 2 give
                            // 5. The phase difference of V minus J is passed through XL.O.
                            tmpRT = tmpCompVg.Magnitude / tmpCompJtot.Magnitude;
                            tmpMagn = XL.O(tmpCompVg.Phase - tmpCompJtot.Phase);


                          
                        }

                        // The start site name is reused from node.SiteS when set. Otherwise it is
                        // built from the conductor number plus a text suffix and stored on the
                        // node, so later calls reuse it.
                        if (ee == tmpEl.First())
                        {
                            if (node.SiteS == "" || node.SiteS == null)
                            {
                                ee.SiteName = ee.C.ToString() + GDN.O(5338);
                                node.SiteS = ee.SiteName;
                            }
                            else
                            {
                                ee.SiteName = node.SiteS;
                            }


                            node.el_refStart = true; ;
                            // The segment with IDGrid equal to node.ID has its flags updated. se 1
                            // or 2 sets its start flag and -1 sets its end flag; other values
                            // leave it untouched. A missing segment makes tmpseg null and the flag
                            // assignment throws into the catch.
                            var tmpseg = tmpSegs.SingleOrDefault(x => x.IDGrid == node.ID);

                            if (ee.se == 1 || ee.se == 2)
                            {
                                tmpseg.el_refStart = true;
                            }
                            else if (ee.se == -1)
                            {
                                tmpseg.el_refEnd = true;
                            }
                        }
                        else if (ee == tmpEl.Last() && tmpEl.Count > 1)
                        {

                            // The end site name follows the same rule as the start name, with its
                            // own suffix and stored in node.SiteE.
                            if (node.SiteE == "" || node.SiteE == null)
                            {
                                ee.SiteName = ee.C.ToString() + GDN.O(5341);
                                node.SiteE = ee.SiteName;
                            }
                            else
                            {
                                ee.SiteName = node.SiteE;
                            }
                            node.el_refEnd = true;
                            var tmpseg = tmpSegs.SingleOrDefault(x => x.IDGrid == node.ID);

                            if (ee.se == 1 || ee.se == 2)
                            {
                                tmpseg.el_refStart = true;
                            }
                            else if (ee.se == -1)
                            {
                                tmpseg.el_refEnd = true;
                            }
                        }

                        // IDRef becomes one more than the largest IDRef among all elements, giving
                        // the new point a reference number above every existing one.
                        ee.IDRef = main.OnElements.Max(x => x.IDRef) + 1;




                        // The new GPR entry carries the element's identifiers, site name, node
                        // tag, midpoint, the voltage magnitude and phase, and the seen resistance
                        // and angle computed above.
                        tmpGE = GPRItems.Create(main.VN.ToString(HFX.EJ), ee.IDElectrode,
                           ee.C, ee.idx, ee.IDRef, ee.SiteName, node.Tag,
                            tmpX1, tmpY1, tmpZ1,
                            tmpCompV2g.Magnitude, XL.O(tmpCompV2g.Phase),
                            tmpCompJg.Magnitude, XL.O(tmpCompJg.Phase),
                            tmpCompVg.Magnitude, XL.O(tmpCompVg.Phase),
                            tmpRT, tmpMagn);



                        var TMPGEOX = GPRItems.Create(tmpGE.ID, tmpGE.IDConductor,
                               tmpGE.IDElement, tmpGE.Alias, tmpGE.Tag, tmpGE.X, tmpGE.Y,
                               tmpGE.Z, tmpGE.V, tmpGE.PhiV, tmpGE.J, tmpGE.PhiJ, tmpGE.E, tmpGE.PhiE, tmpGE.Ze,
                               tmpGE.PhiZe);

                        // The point is stored only when a GPR result list exists, and storage is
                        // then updated through XN(false). The node and segment flags were already
                        // set before this check either way.
                        if (main.Results.gef != null)
                        {
                            main.Results.gef.Add(tmpGE);
                            main.Storage.XN(false);
                        }


                    }
                    else
                    {
                        // Removal path: the start flags are cleared, and the matching GPR point
                        // removed, only when a result list exists.
                        if (ee == tmpEl.First())
                        {

                            if (main.Results.gef != null)
                            {
                                node.el_refStart = false;

                                var tmpseg = tmpSegs.SingleOrDefault(x => x.IDGrid == node.ID);

                                if (ee.se == 1 || ee.se == 2)
                                {
                                    tmpseg.el_refStart = false;
                                }
                                else if (ee.se == -1)
                                {
                                    tmpseg.el_refEnd = false;
                                }



                                //elimina el punto de GPR
                                tmpGE = main.Results.gef.FirstOrDefault(x => x.Tag == node.Tag && x.Alias == ee.SiteName) ?? main.Results.gef.FirstOrDefault(x => x.Tag == node.Tag);
                                // The point is searched by tag and site name, then by tag alone,
                                // then by site name alone. The last search uses SingleOrDefault,
                                // which throws if two entries share the name.
                                if (tmpGE == null)
                                {
                                    tmpGE = main.Results.gef.SingleOrDefault(x => x.Alias == ee.SiteName);
                                }
                                if (tmpGE != null)
                                {
                                    bool tmpE = main.Results.gef.Remove(tmpGE);
                                    main.Storage.XN(false);
                                }
                            }
                        }

                        // This is a separate if, but the Count > 1 test means a lone element is
                        // handled only by the start path above.
                        if (ee == tmpEl.Last())
                        {
                            if (tmpEl.Count > 1)
                            {
                                if (main.Results.gef != null)
                                {
                                    node.el_refEnd = false;
                                    var tmpseg = tmpSegs.SingleOrDefault(x => x.IDGrid == node.ID);

                                    if (ee.se == 1 || ee.se == 2)
                                    {
                                        tmpseg.el_refStart = false;
                                    }
                                    else if (ee.se == -1)
                                    {
                                        tmpseg.el_refEnd = false;
                                    }
                                    //elimina el punto de GPR
                                    tmpGE = main.Results.gef.FirstOrDefault(x => x.Tag == node.Tag && x.Alias == ee.SiteName) ?? main.Results.gef.FirstOrDefault(x => x.Tag == node.Tag);
                                    if (tmpGE == null)
                                    {
                                        tmpGE = main.Results.gef.SingleOrDefault(x => x.Alias == ee.SiteName);
                                    }
                                    if (tmpGE != null)
                                    {
                                        bool tmpEz = main.Results.gef.Remove(tmpGE);
                                        main.Storage.XN(false);
                                    }
                                }

                            }
                        }



                    }





                }
                else if (atStart)
                {



                    // With no elements given and atStart true, the start flag is simply flipped. A
                    // site name is built from node.idx when none exists yet.
                    if (node.SiteS == "" || node.SiteS == null)
                    {
                        node.SiteS = node.idx + GDN.O(5338);
                    }


                    node.el_refStart = !node.el_refStart;
                }
                else
                {
                    // ee is null here, so only the node's own elements decide whether the end
                    // flag is toggled.
                    if (tmpEl.Count > 0)
                    {
                        // The end flag is flipped only when the node has more than one element,
                        // keeping a single-element node to its start flag.
                        if (tmpEl.Count > 1)
                        {

                            if (node.SiteE == "" || node.SiteE == null)
                            {
                                node.SiteE = node.idx + GDN.O(5341);
                            }
                            node.el_refEnd = !node.el_refEnd;

                        }
                    }
                }

                // The detail panel is refreshed after every path that did not throw.
                MainWindow.DetailPanel.RefreshInjPointsLcAcTSV(false, true);

            }

            catch(Exception Ex)
            {
                // Errors from any step, such as a null node or a missing segment, end here.
                // Changes made before the failure are kept.
                VL.O(GDN.O(304086), Ex, null);
            }

        }





        #endregion


        #region ITEMS ELEMENTSXY CHECKED

        /// <summary>
        /// Crea la lista de items de check a partir de componentes+
        /// </summary>
        public static void O(ref List<string> list, DevExpress.XtraEditors.CheckedComboBoxEdit combo)
        {
            // Replaces the contents of list with the trimmed descriptions of every checked item,
            // in combo order. Exceptions are swallowed silently, leaving whatever was collected so
            // far.
            try
            {
                list.Clear();


                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in combo.Properties.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    {


                        list.Add(item.Description.Trim());

                    }
                }
            }
            catch(Exception)
            {
            }
        }


        /// <summary>
        /// Refills a checked combo from a list whose exact type picks the branch. Any other T
        /// leaves the combo cleared. A null combo returns untouched, while null items return after
        /// clearing.
        /// </summary>
        public static void O<T>(DevExpress.XtraEditors.CheckedComboBoxEdit combo, T items, bool check = true)

        {
            if (combo == null)
                return;
            combo.Properties.Items.Clear();
            if (items == null)
                return;






            // check sets the initial state only for string and GPRItems lists. CheckedListBoxItem
            // lists keep their own states.
            var tmpSel = System.Windows.Forms.CheckState.Checked;

            if (typeof(T) == typeof(List<DevExpress.XtraEditors.Controls.CheckedListBoxItem>))
            {

                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in (items as List<DevExpress.XtraEditors.Controls.CheckedListBoxItem>))
                {

                    var tmpN = i;
                    // Existing CheckedListBoxItem objects are added as they are, not copied.
                    var t = combo.Properties.Items.Add(tmpN);

                }

            }
            else if (typeof(T) == typeof(List<string>))
            {






                if (!check)
                    tmpSel = System.Windows.Forms.CheckState.Unchecked;

                foreach (string i in (items as List<string>))


                {

                    // Each item's value is null, so its description is the only text that the
                    // checked-list reader above can return. An empty string is shown as the
                    // GDN.O(5807) text instead.
                    var t = combo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(
                      null, i == "" ? GDN.O(5807) :
                      i, tmpSel, true));

                }


            }
            else if (typeof(T) == typeof(List<GPRItems>))
            {



                if (!check)
                    tmpSel = System.Windows.Forms.CheckState.Unchecked;

                foreach (GPRItems i in (items as List<GPRItems>))
                {
                    // A GPR point appears under its Alias, with the same empty-text substitution
                    // as for strings.
                    var t = combo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(
                        null, i.Alias == "" ? GDN.O(5807) :
                        i.Alias, tmpSel, true));


                }




            }

        }



        #endregion




        #region HVHF grafics dinamic yAxis




        /// <summary>
        /// Calcula el valor único de escalado de pasos en los gráficos configurables.
        /// </summary>
        public static double IN(double value)
        {

            // Returns a step of 1, 2 or 5 times a power of ten for value / 100. For example, 3700
            // gives 37, magnitude 10, normalized 3.7, multiple 2, step 20. A value of 0 yields 0
            // through 0/0 = NaN falling to the 5x branch, and a negative value yields NaN.
            int decimales = 100;
            // Paso 1: Calcular el valor bruto de escalado
            double valorEscalado = value / decimales;

            // Paso 2: Determinar el orden de magnitud (potencia de 10)
            double ordenMagnitud = Math.Pow(10, Math.Floor(Math.Log10(valorEscalado)));

            // Paso 3: Normalizar el valor bruto
            double valorNormalizado = valorEscalado / ordenMagnitud;

            // Paso 4: Seleccionar un "1x", "2x" o "5x" múltiplo
            double multiplo;
            // The normalized value lies in [1, 10), so the 1x, 2x and 5x branches cover every
            // finite case.
            if (valorNormalizado >= 1 && valorNormalizado < 2)
            {
                multiplo = 1; // Entre 1 y 2, usar 1x
            }
            else if (valorNormalizado >= 2 && valorNormalizado < 5)
            {
                multiplo = 2; // Entre 2 y 5, usar 2x
            }
            else
            {
                multiplo = 5; // Entre 5 y 10, usar 5x
            }

            // Paso 5: Retornar el valor final de escalado
            return multiplo * ordenMagnitud;

        }




        /// <summary>
        /// Nombre del eje para tensiones y corrientes
        /// </summary>
        public static string O(ResultsGraphType type, string units)

        {


            // tmpY starts empty and is returned as is for chart types without a case, or when
            // parsing units fails.
            string tmpY = "";
            ProjectUnits tmpUnits;


            try
            {
                System.Type enumType = typeof(ProjectUnits);
                // units must be the exact name of a ProjectUnits member. Any other text makes
                // Enum.Parse throw, and the catch returns an empty title.
                object value = Enum.Parse(enumType, units);
                tmpUnits = (ProjectUnits)value;

                switch (type)
                {
                    // The frequency-domain impedance title depends on the units, so it is chosen
                    // here, and that case is kept out of the replacement below.
                    case ResultsGraphType.ImpedanceFD:
                        {
                            if (tmpUnits == ProjectUnits.meters)
                            {
                                tmpY = GDN.O(182562);
                            }
                            else
                                tmpY = GDN.O(129700);


                            break;
                        }
                    case ResultsGraphType.Modulus:
                        tmpY = GDN.O(29138);
                        break;
                    case ResultsGraphType.Grad:
                        tmpY = GDN.O(29149);
                        break;
                    case ResultsGraphType.DC:
                        tmpY = GDN.O(29162);
                        break;
                    case ResultsGraphType.V:
                        tmpY = GDN.O(29169);
                        break;
                    case ResultsGraphType.J:
                        tmpY = GDN.O(29176);
                        break;
                    // Touch, step and DC charts share one title text.
                    case ResultsGraphType.touch:
                        tmpY = GDN.O(29162);
                        break;
                    case ResultsGraphType.E:
                        tmpY = GDN.O(304123);
                        break;
                    case ResultsGraphType.Impedance:
                        tmpY = GDN.O(29149);
                        break;
                    case ResultsGraphType.step:
                        tmpY = GDN.O(29162);
                        break;
                }




                // For metric units, every title except the two impedance ones has GDN.O(9023)
                // replaced by GDN.O(9030).
                if ((tmpUnits == ProjectUnits.meters) &&
                    (type != ResultsGraphType.Impedance) &&
                    (type != ResultsGraphType.ImpedanceFD))
                {
                    tmpY = tmpY.Replace(GDN.O(9023), GDN.O(9030));
                }



                return tmpY;
            }
            catch (Exception ex)
            {
                // The error is reported, and whatever title was built before the failure is
                // returned.
                VL.O(GDN.O(304136), ex, null);
                return tmpY;
            }

        }



        #endregion






    }


}
#endregion
