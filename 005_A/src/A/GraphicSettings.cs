/*
 * Holds colour and display settings: scalar options, a 16-entry palette whose middle entries come
 * from a preset chosen by index, fixed object and interface colour sets, and a per-layer colour
 * map read from XML. SetDefaultColors and OnResetSettings rebuild these defaults, and the reset
 * also puts a freshly built table in place of the base class's tables. Layer colours move from
 * mDefaultLayerColorsXml to mLayerColorsXml through RestoreDefaultLayerColors. They reach the
 * dictionary that GetLayerColor and LayerColors read only once ParseLayerColors runs, so both call
 * sites make those two calls as a pair. Save and Load hand the file name to base-class methods.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Xml;
    using XGSLabGlobals.Enums;

    public partial class GraphicSettings : JV
    {
        public const int OVER = 16 ;
        public const int VIA = 16 ;
        public const int UNDER = 25;
        public const int ON = 10;
        private int mIntSetting1;
        private int mIntSetting2;
        private int mIntSetting3;
        private int mIntSetting4;
        private int mIntSetting5;
        private int mIntSetting6;

        private int mIntSetting7;
        private int mIntSetting8;
        /// <summary>
        /// Selects which preset ApplyPalette writes into entries 1 to 14. The PaletteIndex setter
        /// handles 3 without calling ApplyPalette, and a value with no matching branch leaves those
        /// entries as they were.
        /// </summary>
        private int mPaletteIndex;
        private int mIntSetting9;
        private int mIntSetting10;
        private string mTextSetting1;
        private string mTextSetting2;
        private bool mFlagSetting1;
        private bool mFlagSetting2;
        private int mIntSetting11;
        private int mIntSetting12;
        private int mIntSetting13;
        private double mDoubleSetting1;
        private double mDoubleSetting2;
        /// <summary>
        /// Holds enum name text that IsMetric parses on each read; the Units setter stores it
        /// without checking.
        /// </summary>
        private string mUnits;
        private EnhancedGraphics mGraphicsMode;
        /// <summary>
        /// Must already hold at least 16 entries before ApplyPalette runs, because entries 0 to 15
        /// are written by index and a shorter array throws IndexOutOfRangeException.
        /// </summary>
        private Color[] mPaletteColors;
        /// <summary>
        /// Needs at least 16 slots before SetDefaultColors, which writes entries 0 to 15.
        /// </summary>
        private Color[] mObjectColors;
        /// <summary>
        /// Needs at least 25 slots before SetDefaultColors, which writes entries 0 to 24.
        /// </summary>
        private Color[] mInterfaceColors;
        /// <summary>
        /// RestoreDefaultLayerColors copies this text into mLayerColorsXml whenever defaults are
        /// restored.
        /// </summary>
        private string mDefaultLayerColorsXml;
        /// <summary>
        /// The XML text that ParseLayerColors turns into the layer map; it may be a bare fragment,
        /// which the parser wraps before loading.
        /// </summary>
        private string mLayerColorsXml;
        /// <summary>
        /// Maps layer name to colour text, and must be non-null before ParseLayerColors runs, since
        /// that method calls Clear on it first. LayerColors hands out this same instance, so
        /// callers see every later parse.
        /// </summary>
        private Dictionary<string,string> mLayerColorMap;
        private Dictionary<string, string> mLayerColors
        {
            get { return mLayerColorMap; }
            set { mLayerColorMap = value; }
        }

      
        /// <summary>
        /// Only the XML text is reset here; the dictionary keeps its old entries until
        /// ParseLayerColors runs on the restored text.
        /// </summary>
        private void RestoreDefaultLayerColors()
        {
            mLayerColorsXml=mDefaultLayerColorsXml;
        }

        /// <summary>
        /// Writes the preset chosen by mPaletteIndex into mPaletteColors. Entries 0 and 15 become
        /// white and black for every index, while entries 1 to 14 are written only by the branch
        /// whose number matches. Index 3, or an unmatched value such as 14 or -1, leaves those
        /// fourteen entries holding whatever was there before. The branches are separate ifs, but
        /// at most one can match a single index.
        /// </summary>
        private void ApplyPalette()
        {
            mPaletteColors[0] = Color.White;            
            mPaletteColors[15] = Color.Black;

            // Preset 0 runs from magenta through blues and greens to red; preset 1 below holds the
            // same fourteen colours in reverse order.
            if (mPaletteIndex==0)
            {
                mPaletteColors[1] = Color.Magenta;
                mPaletteColors[2] = Color.Violet;
                mPaletteColors[3] = Color.DarkViolet;
                mPaletteColors[4] = Color.Indigo;
                mPaletteColors[5] = Color.DarkBlue;
                mPaletteColors[6] = Color.Blue;
                mPaletteColors[7] = Color.Turquoise;
                mPaletteColors[8] = Color.Green;
                mPaletteColors[9] = Color.YellowGreen;
                mPaletteColors[10] = Color.Yellow;
                mPaletteColors[11] = Color.Gold;
                mPaletteColors[12] = Color.Orange;
                mPaletteColors[13] = Color.Coral;
                mPaletteColors[14] = Color.Red;
            }

            if (mPaletteIndex==1)
            {
                mPaletteColors[1] = Color.Red;
                mPaletteColors[2] = Color.Coral;
                mPaletteColors[3] = Color.Orange;
                mPaletteColors[4] = Color.Gold;
                mPaletteColors[5] = Color.Yellow;
                mPaletteColors[6] = Color.YellowGreen;
                mPaletteColors[7] = Color.Green;
                mPaletteColors[8] = Color.Turquoise;
                mPaletteColors[9] = Color.Blue;
                mPaletteColors[10] = Color.DarkBlue;
                mPaletteColors[11] = Color.Indigo;
                mPaletteColors[12] = Color.DarkViolet;
                mPaletteColors[13] = Color.Violet;
                mPaletteColors[14] = Color.Magenta;
            }

            // Greys falling by 18 per step, from 234 at entry 1 to 0 at entry 14 (234 - 13 × 18 =
            // 0).
            if (mPaletteIndex==2)
            {
                mPaletteColors[1] = Color.FromArgb(234, 234, 234);
                mPaletteColors[2] = Color.FromArgb(216, 216, 216);
                mPaletteColors[3] = Color.FromArgb(198, 198, 198);
                mPaletteColors[4] = Color.FromArgb(180, 180, 180);
                mPaletteColors[5] = Color.FromArgb(162, 162, 162);
                mPaletteColors[6] = Color.FromArgb(144, 144, 144);
                mPaletteColors[7] = Color.FromArgb(126, 126, 126);
                mPaletteColors[8] = Color.FromArgb(108, 108, 108);
                mPaletteColors[9] = Color.FromArgb(90, 90, 90);
                mPaletteColors[10] = Color.FromArgb(72, 72, 72);
                mPaletteColors[11] = Color.FromArgb(54, 54, 54);
                mPaletteColors[12] = Color.FromArgb(36, 36, 36);
                mPaletteColors[13] = Color.FromArgb(18, 18, 18);
                mPaletteColors[14] = Color.FromArgb(0, 0, 0);
            }

            if (mPaletteIndex == 4)
            {
                mPaletteColors[1]=Color.Yellow;
                mPaletteColors[2]=Color.FromArgb(189, 255, 0);
                mPaletteColors[3]=Color.FromArgb(142, 255, 0);
                mPaletteColors[4]=Color.FromArgb(0, 255, 0);
                mPaletteColors[5]=Color.FromArgb(0, 255, 221);
                mPaletteColors[6]=Color.FromArgb(0, 221, 255);
                mPaletteColors[7]=Color.DodgerBlue;
                mPaletteColors[8]=Color.Blue;
                mPaletteColors[9]=Color.DarkOrchid;
                mPaletteColors[10]=Color.Violet;
                mPaletteColors[11]=Color.HotPink;
                mPaletteColors[12]=Color.MediumVioletRed;
                mPaletteColors[13]=Color.Magenta;
                mPaletteColors[14]=Color.Red;
            }

            if (mPaletteIndex == 5)
            {
                mPaletteColors[1]=Color.RoyalBlue;
                mPaletteColors[2]=Color.DodgerBlue;
                mPaletteColors[3]=Color.DeepSkyBlue;
                mPaletteColors[4]=Color.Turquoise;
                mPaletteColors[5]=Color.MediumSeaGreen;
                mPaletteColors[6]=Color.ForestGreen;
                mPaletteColors[7]=Color.LimeGreen;
                mPaletteColors[8]=Color.YellowGreen;
                mPaletteColors[9]=Color.GreenYellow;
                mPaletteColors[10]=Color.Yellow;
                mPaletteColors[11]=Color.Gold;
                mPaletteColors[12]=Color.Orange;
                mPaletteColors[13]=Color.Coral;
                mPaletteColors[14]=Color.Red;
            }

            // Hue sweep from pure blue through cyan, green and yellow to pure red, with one
            // channel changing by about 64 per step (0, 64, 128, 191, 255).
            if (mPaletteIndex == 6)
            {
                mPaletteColors[1]=Color.FromArgb(0, 0, 255);
                mPaletteColors[2]=Color.FromArgb(0, 64, 255);
                mPaletteColors[3]=Color.FromArgb(0, 128, 255);
                mPaletteColors[4]=Color.FromArgb(0, 191, 255);
                mPaletteColors[5]=Color.FromArgb(0, 255, 255);
                mPaletteColors[6]=Color.FromArgb(0, 255, 128);
                mPaletteColors[7]=Color.FromArgb(0, 255, 0);
                mPaletteColors[8]=Color.FromArgb(64, 255, 0);
                mPaletteColors[9]=Color.FromArgb(128, 255, 0);
                mPaletteColors[10]=Color.FromArgb(191, 255, 0);
                mPaletteColors[11]=Color.FromArgb(255, 255, 0);
                mPaletteColors[12]=Color.FromArgb(255, 191, 0);
                mPaletteColors[13]=Color.FromArgb(255, 128, 0);
                mPaletteColors[14]=Color.FromArgb(255, 0, 0);
            }

            if (mPaletteIndex == 7)
            {
                mPaletteColors[1]=Color.FromArgb(255, 255, 0);
                mPaletteColors[2]=Color.FromArgb(255, 235, 6);
                mPaletteColors[3]=Color.FromArgb(251, 212, 12);
                mPaletteColors[4]=Color.FromArgb(251, 187, 18);
                mPaletteColors[5]=Color.Orange;
                mPaletteColors[6]=Color.FromArgb(255, 144, 5);
                mPaletteColors[7]=Color.FromArgb(249, 83, 11);
                mPaletteColors[8]=Color.FromArgb(255, 0, 0);
                mPaletteColors[9]=Color.FromArgb(227, 10, 10);
                mPaletteColors[10]=Color.FromArgb(182, 15, 15);
                mPaletteColors[11]=Color.FromArgb(163, 18, 31);
                mPaletteColors[12]=Color.FromArgb(122, 14, 25);
                mPaletteColors[13]=Color.FromArgb(81, 10, 19);
                mPaletteColors[14]=Color.FromArgb(40, 6, 13);
            }

            // Presets 8, 10 and 12 share one shape in red, blue and green. The two other channels
            // fall 240, 210, 170, 140, 110, 80, 50 and reach 0 at entry 8, and then the main
            // channel falls by 30 from 225 to 75.
            if (mPaletteIndex == 8)
            {
                mPaletteColors[1]=Color.FromArgb(255, 240, 240);
                mPaletteColors[2]=Color.FromArgb(255, 210, 210);
                mPaletteColors[3]=Color.FromArgb(255, 170, 170);
                mPaletteColors[4]=Color.FromArgb(255, 140, 140);
                mPaletteColors[5]=Color.FromArgb(255, 110, 110);
                mPaletteColors[6]=Color.FromArgb(255, 80, 80);
                mPaletteColors[7]=Color.FromArgb(255, 50, 50);
                mPaletteColors[8]=Color.FromArgb(255, 0, 0);
                mPaletteColors[9]=Color.FromArgb(225, 0, 0);
                mPaletteColors[10]=Color.FromArgb(195, 0, 0);
                mPaletteColors[11]=Color.FromArgb(165, 0, 0);
                mPaletteColors[12]=Color.FromArgb(135, 0, 0);
                mPaletteColors[13]=Color.FromArgb(105, 0, 0);
                mPaletteColors[14]=Color.FromArgb(75, 0, 0);
            }

            if (mPaletteIndex == 9)
            {
                mPaletteColors[1]=Color.FromArgb(231, 235, 242);
                mPaletteColors[2]=Color.FromArgb(210, 222, 240);
                mPaletteColors[3]=Color.FromArgb(192, 213, 240);
                mPaletteColors[4]=Color.FromArgb(171, 204, 247);
                mPaletteColors[5]=Color.FromArgb(150, 182, 230);
                mPaletteColors[6]=Color.FromArgb(121, 161, 216);
                mPaletteColors[7]=Color.FromArgb(101, 140, 203);
                mPaletteColors[8]=Color.FromArgb(81, 127, 191);
                mPaletteColors[9]=Color.FromArgb(36, 95, 178);
                mPaletteColors[10]=Color.FromArgb(27, 78, 150);
                mPaletteColors[11]=Color.FromArgb(18, 61, 122);
                mPaletteColors[12]=Color.FromArgb(9, 44, 94);
                mPaletteColors[13]=Color.FromArgb(0, 24, 66);
                mPaletteColors[14]=Color.FromArgb(0, 4, 43);
            }

            if (mPaletteIndex == 10)
            {
                mPaletteColors[1]=Color.FromArgb(240, 240, 255);
                mPaletteColors[2]=Color.FromArgb(210, 210, 255);
                mPaletteColors[3]=Color.FromArgb(170, 170, 255);
                mPaletteColors[4]=Color.FromArgb(140, 140, 255);
                mPaletteColors[5]=Color.FromArgb(110, 110, 255);
                mPaletteColors[6]=Color.FromArgb(80, 80, 255);
                mPaletteColors[7]=Color.FromArgb(50, 50, 255);
                mPaletteColors[8]=Color.FromArgb(0, 0, 255);
                mPaletteColors[9]=Color.FromArgb(0, 0, 225);
                mPaletteColors[10]=Color.FromArgb(0, 0, 195);
                mPaletteColors[11]=Color.FromArgb(0, 0, 165);
                mPaletteColors[12]=Color.FromArgb(0, 0, 135);
                mPaletteColors[13]=Color.FromArgb(0, 0, 105);
                mPaletteColors[14]=Color.FromArgb(0, 0, 75);
            }

            if (mPaletteIndex == 11)
            {
                mPaletteColors[1]=Color.FromArgb(203, 252, 142);
                mPaletteColors[2]=Color.FromArgb(179, 249, 107);
                mPaletteColors[3]=Color.FromArgb(157, 234, 60);
                mPaletteColors[4]=Color.FromArgb(141, 222, 40);
                mPaletteColors[5]=Color.FromArgb(120, 220, 35);
                mPaletteColors[6]=Color.FromArgb(90, 219, 20);
                mPaletteColors[7]=Color.FromArgb(45, 210, 13);
                mPaletteColors[8]=Color.FromArgb(31, 198, 0);
                mPaletteColors[9]=Color.FromArgb(33, 180, 43);
                mPaletteColors[10]=Color.FromArgb(43, 154, 33);
                mPaletteColors[11]=Color.FromArgb(20, 144, 20);
                mPaletteColors[12]=Color.FromArgb(14, 122, 10);
                mPaletteColors[13]=Color.FromArgb(10, 93, 0);
                mPaletteColors[14]=Color.FromArgb(6, 59, 0);
            }

            if (mPaletteIndex == 12)
            {
                mPaletteColors[1]=Color.FromArgb(240, 255, 240);
                mPaletteColors[2]=Color.FromArgb(210, 255, 210);
                mPaletteColors[3]=Color.FromArgb(170, 255, 170);
                mPaletteColors[4]=Color.FromArgb(140, 255, 140);
                mPaletteColors[5]=Color.FromArgb(110, 255, 110);
                mPaletteColors[6]=Color.FromArgb(80, 255, 80);
                mPaletteColors[7]=Color.FromArgb(50, 255, 50);
                mPaletteColors[8]=Color.FromArgb(0, 255, 0);
                mPaletteColors[9]=Color.FromArgb(0, 225, 0);
                mPaletteColors[10]=Color.FromArgb(0, 195, 0);
                mPaletteColors[11]=Color.FromArgb(0, 165, 0);
                mPaletteColors[12]=Color.FromArgb(0, 135, 0);
                mPaletteColors[13]=Color.FromArgb(0, 105, 0);
                mPaletteColors[14]=Color.FromArgb(0, 75, 0);
            }

            // Unlike the ramps above, preset 13 is banded: light blues in entries 1 to 4, light
            // greens in 5 to 7, oranges in 8 to 10 and reds in 11 to 14.
            if (mPaletteIndex == 13)
            {
                mPaletteColors[1]=Color.FromArgb(170, 227, 255);
                mPaletteColors[2]=Color.FromArgb(117, 210, 255);
                mPaletteColors[3]=Color.FromArgb(94, 203, 255);
                mPaletteColors[4]=Color.FromArgb(83, 199, 255);
                mPaletteColors[5]=Color.FromArgb(176, 255, 176);
                mPaletteColors[6]=Color.FromArgb(179, 255, 179);
                mPaletteColors[7]=Color.FromArgb(119, 255, 119);
                mPaletteColors[8]=Color.FromArgb(255, 202, 149);
                mPaletteColors[9]=Color.FromArgb(255, 160, 66);
                mPaletteColors[10]=Color.FromArgb(255, 128, 0);
                mPaletteColors[11]=Color.FromArgb(255, 176, 176);
                mPaletteColors[12]=Color.FromArgb(255, 145, 145);
                mPaletteColors[13]=Color.FromArgb(255, 117, 117);
                mPaletteColors[14]=Color.FromArgb(255, 0, 0);
            }
        }

      /// <summary>
      /// Restores preset 0, the fixed object and interface colours and the default layer map. The
      /// field is set directly rather than through PaletteIndex, so XN is not called here. An XML
      /// error from ParseLayerColors is not caught here and reaches the caller.
      /// </summary>
      public void SetDefaultColors()
      {
          mPaletteIndex=0;
            ApplyPalette();
          mInterfaceColors[0] = Color.Black;
          mInterfaceColors[1] = Color.Gainsboro;
          mInterfaceColors[2] = Color.Black;
          mInterfaceColors[3] = Color.White;
          mInterfaceColors[4] = Color.Black;
          mInterfaceColors[5] = Color.Black;
          mInterfaceColors[6] = Color.Gray;
          mInterfaceColors[7] = Color.Red;
          mInterfaceColors[8] = Color.Lime;
          mInterfaceColors[9] = Color.Red;
          mInterfaceColors[10] = Color.Yellow;
          mInterfaceColors[11]=Color.FromArgb(128, 0, 64);
          mInterfaceColors[12] = Color.DarkOrange;
          mInterfaceColors[13] = Color.Red;
          mInterfaceColors[14] = Color.Red;
          mInterfaceColors[15] = Color.DodgerBlue;
          mInterfaceColors[16] = Color.MediumBlue;
          mInterfaceColors[17] = Color.MediumBlue;
          mInterfaceColors[18] = Color.Green;
          mInterfaceColors[19]=Color.FromArgb(96, 96, 96);
          mInterfaceColors[20]=Color.FromArgb(144,144,144);
          mInterfaceColors[21]=Color.FromArgb(236, 249, 255);
          mInterfaceColors[22]=Color.FromArgb(247, 238, 238);
          mInterfaceColors[23]=Color.FromArgb(235, 255, 235);
          mInterfaceColors[24]=Color.FromArgb(240, 240, 240);

          // Object entry 0 is white and entry 15 black, the same two ends that ApplyPalette fixes
          // for the palette.
          mObjectColors[0]=Color.White;
          mObjectColors[1]=Color.Blue;
          mObjectColors[2]=Color.Lime;
          mObjectColors[3]=Color.Aqua;
          mObjectColors[4]=Color.Gold;
          mObjectColors[5]=Color.Magenta;
          mObjectColors[6]=Color.Brown;
          mObjectColors[7]=Color.RosyBrown;
          mObjectColors[8]=Color.DarkCyan;
          mObjectColors[9]=Color.Salmon;
          mObjectColors[10]=Color.Olive;
          mObjectColors[11]=Color.MediumSpringGreen;
          mObjectColors[12]=Color.OrangeRed;
          mObjectColors[13]=Color.DarkRed;
          mObjectColors[14]=Color.RoyalBlue;
          mObjectColors[15]=Color.Black;
            // The layer XML is restored and parsed last, so a parse exception leaves the palette,
            // interface and object arrays already at their defaults.
            RestoreDefaultLayerColors();
            this.ParseLayerColors(mLayerColorsXml);
        }

        /// <summary>
        /// Builds a new table named from base.NN with the full column layout, makes it the only
        /// table in base.O, and then calls XN, the layer restore and parse, SetDefaultColors, EN
        /// and FN in that order. An exception is reported through VL.NN with its message and not
        /// rethrown. A failure partway leaves the steps that already ran in effect, for example the
        /// table replaced but the colours unchanged.
        /// </summary>
        private void OnResetSettings(object sender, EventArgs e)
        {
            try
            {
                DataTable table = new DataTable(base.NN);

                // Nineteen named columns come first, each paired with one of four type-name
                // strings that AddColumn resolves through Type.GetType.
                this.AddColumn(table, SIX.O(3975), SIX.O(3992));
                this.AddColumn(table, SIX.O(4019), SIX.O(3992));
                this.AddColumn(table, SIX.O(4030), SIX.O(4053));
                this.AddColumn(table, SIX.O(4078), SIX.O(4053));
                this.AddColumn(table, SIX.O(4091), SIX.O(3992));
                this.AddColumn(table, SIX.O(4112), SIX.O(4053));
                this.AddColumn(table, SIX.O(4125), SIX.O(4053));
                this.AddColumn(table, SIX.O(4136), SIX.O(4053));
                this.AddColumn(table, SIX.O(4145), SIX.O(4053));
                this.AddColumn(table, SIX.O(4166), SIX.O(4053));
                this.AddColumn(table, SIX.O(4185), SIX.O(4053));
                this.AddColumn(table, SIX.O(4216), SIX.O(4251));
                this.AddColumn(table, SIX.O(4280), SIX.O(4053));
                this.AddColumn(table, SIX.O(4317), SIX.O(4053));
                this.AddColumn(table, SIX.O(4336), SIX.O(4369));
                this.AddColumn(table, SIX.O(4396), SIX.O(4369));
                this.AddColumn(table, SIX.O(4399), SIX.O(3992));
                this.AddColumn(table, SIX.O(4408), SIX.O(3992));
                this.AddColumn(table, SIX.O(4423), SIX.O(4053));
                // Three numbered groups follow, each named by appending the loop index to a base
                // name: 16 columns suffixed 0 to 15, then 25 suffixed 0 to 24, then 16 more,
                // giving 57.
                for (int i = 0; i < 16; i++)
                {
                    this.AddColumn(table, SIX.O(4438) + i.ToString(), SIX.O(3992));
                }
                for (int i = 0; i < 25; i++)
                {
                    this.AddColumn(table, SIX.O(4455) + i.ToString(), SIX.O(3992));
                }
                for (int i = 0; i < 16; i++)
                {
                    this.AddColumn(table, SIX.O(4480) + i.ToString(), SIX.O(3992));
                }
                // This column name is the same SIX.O(4509) string that ParseLayerColors uses as
                // its XPath. The two trailing columns bring the table to 78 columns (19 + 57 + 2).
                this.AddColumn(table, SIX.O(4509), SIX.O(3992));
                this.AddColumn(table, SIX.O(4522), SIX.O(4053));
                // Clearing before adding leaves the new table as the only entry in base.O's Tables
                // collection.
                base.O.Tables.Clear();
                base.O.Tables.Add(table);
                base.XN();
                // The layer restore and parse run here before SetDefaultColors, which makes the
                // same pair of calls itself.
                this.RestoreDefaultLayerColors();
                this.ParseLayerColors(mLayerColorsXml);
                this.SetDefaultColors();
                this.EN();
                base.FN();
            }
            catch (Exception ex)
            {
                VL.NN(SIX.O(4555) + ex.Message);
            }
        }

        /// <summary>
        /// typeName must resolve through Type.GetType, which without an assembly qualifier searches
        /// only the calling assembly and the core library. Columns.Add throws
        /// DuplicateNameException when the column name is already in the table.
        /// </summary>
        private void AddColumn(DataTable table, string columnName, string typeName = "System.String")
        {
            DataColumn dataColumn = new DataColumn(columnName, Type.GetType(typeName));
            table.Columns.Add(dataColumn);
        }
        /// <summary>
        /// Loads the layer XML and refills mLayerColors from the child nodes of the first node that
        /// the SIX.O(4509) XPath matches, returning false when that node has no children. The map
        /// is cleared before that check, so a false result leaves it empty, and the fallback key
        /// below is added only on the true path.
        /// </summary>
        private bool ParseLayerColors(string xml)
        {
            // Text without the SIX.O(4598) marker is wrapped in that prefix and the SIX.O(4615)
            // suffix, so a bare fragment still loads as one document. A null xml throws
            // NullReferenceException here.
            string strXml = xml.Contains(SIX.O(4598)) ? xml : SIX.O(4598) + xml + SIX.O(4615);                        
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the text are not fetched
            // during LoadXml.
            xmlDocument.XmlResolver = null;
            // Malformed text throws XmlException, which this method does not catch.
            xmlDocument.LoadXml(strXml);

            XmlNodeList xmlNodeList = xmlDocument.SelectNodes(SIX.O(4509));
            this.mLayerColors.Clear();

            // If the XPath matches nothing, the indexer returns null and this line throws
            // NullReferenceException. Nodes after the first match are ignored.
            if (xmlNodeList[0].ChildNodes.Count==0)
            {
                return false;
            }
            else
            {
                // Each child becomes an entry keyed by its node name, with its inner text as the
                // value. A repeated element name makes Add throw ArgumentException with the map
                // half filled, and a comment child adds a #comment key.
                foreach (XmlNode xmlNode in xmlNodeList[0].ChildNodes)
                {
                    mLayerColors.Add(xmlNode.Name,xmlNode.InnerText);             
                }

                // Ensures the SIX.O(4634) key exists after a successful parse, giving it the value
                // SIX.O(4651) when the XML left it out.
                if (!mLayerColors.ContainsKey(SIX.O(4634)))
                {
                    mLayerColors.Add(SIX.O(4634), SIX.O(4651));
                }


                return true;
            }
        }

        /// <summary>
        /// Joins every layer entry through the SIX.O(4664) format string, passing key and value as
        /// format arguments 0 and 1 in the dictionary's enumeration order. An empty map yields an
        /// empty string.
        /// </summary>
        private string GetLayerColorsText()
        {
           string st = "";

            foreach (KeyValuePair<string, string> kv in mLayerColors)
            {
                st += string.Format(SIX.O(4664), kv.Key, kv.Value);
            }

            return st;
        }

        /// <summary>
        /// Returns the colour parsed by ColorText.AN when the layer has an entry, otherwise the caller's
        /// fallback. The lookup is case-sensitive.
        /// </summary>
        public Color GetLayerColor(string layerName, Color defaultColor)
        {
            // A null layerName makes ContainsKey throw ArgumentNullException.
            if (this.mLayerColors.ContainsKey(layerName))
            {
                return ColorText.AN(this.mLayerColors[layerName]);
            }

            return defaultColor;
        }

        /// <summary>
        /// EN runs before base.O is given the file name, and an empty fileName is passed on
        /// unchanged. Failures are reported through VL.NN and swallowed, so the caller gets no sign
        /// that the save failed.
        /// </summary>
        public void Save(string fileName = "")
        {
            try
            {
                EN();
                base.O(fileName);
            }
            catch (Exception ex)
            {
                VL.NN(SIX.O(4745) + ex.Message);
            }
        }

        /// <summary>
        /// Unlike Save, this method does not catch exceptions from base.NN, so they reach the
        /// caller.
        /// </summary>
        public void Load(string fileName)
        {
            base.NN(fileName);
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers see each re-parse and can change
        /// entries directly. The next ParseLayerColors call clears any such changes.
        /// </summary>
        public Dictionary<string,string> LayerColors
        {
            get
            {
                return this.mLayerColorMap;
            }
        }

        public int IntSetting1
        {
            get
            {
                return this.mIntSetting1;
            }
            set
            {
                this.mIntSetting1 = value;
            }
        }

        public int IntSetting2
        {
            get
            {
                return this.mIntSetting2;
            }
            set
            {
                this.mIntSetting2 = value;
            }
        }

        public int PaletteIndex
        {
            get
            {
                return this.mPaletteIndex;
            }
            // The value is stored first. Every value except 3 then rewrites the palette through
            // ApplyPalette and returns, while 3 skips ApplyPalette and calls XN instead. For
            // example, setting 5 fills entries 1 to 14 with RoyalBlue through Red, whereas setting
            // 3 writes no palette entry here.
            set
            {
                this.mPaletteIndex = value;
                if (this.mPaletteIndex != 3)
                {
                    ApplyPalette();
                    return;
                }
                XN();
            }
        }

        public int IntSetting3
        {
            get
            {
                return this.mIntSetting3;
            }
            set
            {
                this.mIntSetting3 = value;
            }
        }

        public int IntSetting4
        {
            get
            {
                return this.mIntSetting4;
            }
            set
            {
                this.mIntSetting4 = value;
            }
        }

        public int IntSetting5
        {
            get
            {
                return this.mIntSetting5;
            }
            set
            {
                this.mIntSetting5 = value;
            }
        }

        public int IntSetting6
        {
            get
            {
                return this.mIntSetting6;
            }
            set
            {
                this.mIntSetting6 = value;
            }
        }

        public int IntSetting7
        {
            get
            {
                return this.mIntSetting7;
            }
            set
            {
                this.mIntSetting7 = value;
            }
        }

        public int IntSetting8
        {
            get
            {
                return this.mIntSetting8;
            }
            set
            {
                this.mIntSetting8 = value;
            }
        }

        public string TextSetting1
        {
            get
            {
                return this.mTextSetting1;
            }
            set
            {
                this.mTextSetting1 = value;
            }
        }

        public string TextSetting2
        {
            get
            {
                return this.mTextSetting2;
            }
            set
            {
                this.mTextSetting2 = value;
            }
        }

        public int IntSetting9
        {
            get
            {
                return this.mIntSetting9;
            }
            set
            {
                this.mIntSetting9 = value;
            }
        }

        public int IntSetting10
        {
            get
            {
                return this.mIntSetting10;
            }
            set
            {
                this.mIntSetting10 = value;
            }
        }

        public bool FlagSetting1
        {
            get
            {
                return this.mFlagSetting1;
            }
            set
            {
                this.mFlagSetting1 = value;
            }
        }

        public bool FlagSetting2
        {
            get
            {
                return this.mFlagSetting2;
            }
            set
            {
                this.mFlagSetting2 = value;
            }
        }

        public int IntSetting11
        {
            get
            {
                return this.mIntSetting11;
            }
            set
            {
                this.mIntSetting11 = value;
            }
        }

        public int IntSetting12
        {
            get
            {
                return this.mIntSetting12;
            }
            set
            {
                this.mIntSetting12 = value;
            }
        }

        public double DoubleSetting2
        {
            get
            {
                return this.mDoubleSetting2;
            }
            set
            {
                this.mDoubleSetting2 = value;
            }
        }

        /// <summary>
        /// Parses mUnits on every read. A null value throws ArgumentNullException, an unrecognised
        /// name throws ArgumentException, and matching is case-sensitive. Because the Units setter
        /// accepts any string, a bad value only comes to light here.
        /// </summary>
        public bool IsMetric
        {
            get
            {
                return (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.mUnits) == PRIROBEXLibrary.Enums.ProjectUnits.Metric;
            }
        }

        public string Units
        {
            get
            {
                return this.mUnits;
            }
            set
            {
                this.mUnits = value;
            }
        }

        public int IntSetting13
        {
            get
            {
                return this.mIntSetting13;
            }
            set
            {
                this.mIntSetting13 = value;
            }
        }

        public double DoubleSetting1
        {
            get
            {
                return this.mDoubleSetting1;
            }
            set
            {
                this.mDoubleSetting1 = value;
            }
        }

        /// <summary>
        /// Returns the array itself, so edits by callers change the palette in place. Setting a new
        /// array does not run ApplyPalette, so its contents stand until the next palette change or
        /// SetDefaultColors call.
        /// </summary>
        public Color[] PaletteColors
        {
            get
            {
                return this.mPaletteColors;
            }
            set
            {
                this.mPaletteColors = value;
            }
        }

        public Color[] ObjectColors
        {
            get
            {
                return this.mObjectColors;
            }
            set
            {
                this.mObjectColors = value;
            }
        }

        public Color[] InterfaceColors
        {
            get
            {
                return this.mInterfaceColors;
            }
            set
            {
                this.mInterfaceColors = value;
            }
        }

        public EnhancedGraphics GraphicsMode
        {
            get
            {
                return this.mGraphicsMode;
            }
            set
            {
                this.mGraphicsMode = value;
            }
        }
    }
}
