using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using System;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using XGSLabGlobals.Enums;
using System.Numerics;

namespace XGSLab
{
    /// <summary>
    /// Conductor element that adds an admittance, a shielding conductor type, the id of the main
    /// screened element and two external impedances on top of the base element.
    /// </summary>
    [Serializable]
    public class ElementEx : Elements
    {
        public double el_Yc_Re { get; set; }
        public double el_Yc_Im { get; set; }

        public int ShieldCondType { get; set; }
        public int iId_main_screened_elemental { get; set; }
        public Complex Z_ext_screened { get; set; }
        public Complex Z_ext_screened_for_Mvs { get; set; }
        
        public ElementEx():base()
        {
        }
        public ElementEx(Elements o) : base(o)
        {
        }
        /// <summary>
        /// Copies from a clone of the source, so this object receives its values from a separate
        /// copy rather than from the source instance itself.
        /// </summary>
        public ElementEx(ElementEx o)
        {
            EntityHelper.CopyPropertiesTo(o.Clone() as ElementEx, this);
        }

        /// <summary>The element's ID under the name BVN.ResultScaling matches result rows' IDElement with.</summary>
        public int IDElement => ID;

        /// <summary>
        /// The licence's element counts (MainWindow.SaveAndRun's calculation starts, XGSLab MainWindow.Calculate) count the
        /// elements with aok false, ItemDim_ below 0 and ItemDim_DM below 0 against AQX.SizeLimit.
        /// Which elements the licence exempts is in no file; as the calculation commands' own check
        /// (ZJX, MainWindow.Commands) counts every element, nothing marks an element exempt: aok starts false and
        /// the two dimension indexes start at -1, so every element counts.
        /// </summary>
        public bool aok { get; set; }
        public int ItemDim_ { get; set; } = -1;
        public int ItemDim_DM { get; set; } = -1;

        // The names the BVN helpers (BVN.Lines/.5/.14, Defines_A_BVN) read an element under.
        /// <summary>The element's conductor (C, the conductor's idx), under the names BVN.TagsImpedances and Defines_A_BVN read.</summary>
        public int jXn => C;
        public int Idx_Conductor => C;
        /// <summary>The element's segment (S, the segment's idx), under the name BVN.TagsImpedances reads.</summary>
        public int segmIdx => S;
        /// <summary>The element's number (its index idx): the coil charts list it beside NP (MainWindow.Results), and Defines_A_BVN matches it with Segments.N.</summary>
        public int N => idx;
        /// <summary>The main conductor of the element (CMain, which HG sets from its conductor's IDMain), under the name BVN.Lines compares with the conductor's IDMain.</summary>
        public int Cond_ID => CMain;
        /// <summary>The element's conductor number as an int (C; the other naming's C was the conductor itself and Cint its number), under the name BVN.DropdownItems's transformer filter reads.</summary>
        public int Cint => C;
        /// <summary>The conductor type text of the element (BVN.DropdownItems's type filter); nothing in this schema fills it.</summary>
        public string _ConductorType { get; set; }
        /// <summary>The element's ID under the name the AC safety voltages order the elements by (MainWindow.Graphs).</summary>
        public int Id => ID;

        /// <summary>The element's ID as text (MainWindow.Graphs lists the distinct ones for the node lines).</summary>
        public string IdS => ID.ToString();

        /// <summary>The element's name (its Tag, as MainWindow.Distribution matches plotted lines with elements) the coil charts list (MainWindow.Results).</summary>
        public string Name => Tag;

        /// <summary>The first number the coil charts list per element (MainWindow.Results); no file shows where it comes from, so it is kept as set.</summary>
        public int NP { get; set; }

        /// <summary>The kind of soil point the element is (MainWindow.OpenProject exports the tower feet); none until set.</summary>
        public global::A.SOILPOINTTYPE FP { get; set; }
    }
}
