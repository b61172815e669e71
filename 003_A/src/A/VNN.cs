/*
 * Relabels and reconfigures the banded grid view ekl for the project held in diy. Its one method
 * builds local helpers that look up columns by keys resolved through GDN.O and set captions and
 * tooltips from the translated text source on MainApplication. It then applies unit-system
 * conversions to coordinate columns, renames several bands, and makes a different set of fields
 * read-only depending on the project's module. Finally it calls KN and repaints the grid; any
 * exception along the way ends the work early and is reported through VL.NN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using System.Diagnostics;
using ValvoZa;
using PRIROBEXLibrary.Enums;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace A
{
    public partial class VNN : DataEntryForm
    {
        /// <summary>The project's module, which decides the read-only columns and hidden bands below.</summary>
        private XGSLabGlobals.Enums.XGSLabModule ejz => diy.Module;

        /// <summary>
        /// Runs every step in order inside one try block, so a failure part way leaves the steps
        /// before it applied and skips the rest.
        /// </summary>
        private void UpdateGridView()
        {
            try
            {
                // Band widths are recorded before any caption or column change so that the renamed
                // bands further down can be given back the width they had on entry.
                Dictionary<GridBand, int> bandWidths = new Dictionary<GridBand, int>();
                foreach (GridBand band in ekl.Bands)
                {
                    bandWidths.Add(band, band.Width);
                }

                // Metric projects use the Metric unit system; every other ProjectUnits value falls
                // to Imperial.
                EJ unitSystem = ekc == PRIROBEXLibrary.Enums.ProjectUnits.Metric ? global::A.EJ.Metric : global::A.EJ.Imperial;
                var projectInfo = YB.krv(diy);
                // With no project info both translations are 0, so the shifted columns get a zero
                // offset.
                double translationX = projectInfo?.TranslationX ?? 0d;
                double translationY = projectInfo?.TranslationY ?? 0d;

                // Text resolves a key with GDN.O and passes the result to the application's text
                // source; Format does the same and also hands it a second resolved key as its
                // single argument.
                string Text(int key) => ((MainApplication)diy).O.O(GDN.O(key));
                string Format(int key, int argumentKey) => ((MainApplication)diy).O.O(GDN.O(key), new object[] { GDN.O(argumentKey) });
                // Keeps only what comes before the first '-' of the key's text, then appends the
                // resolved separator and the suffix text. For example, "Length-total" becomes
                // "Length" plus separator plus suffix. Text without a '-' is used whole.
                string ShortText(int key, int suffixKey) => Text(key).Split(new char[] { '-' }).First() + GDN.O(36408) + Text(suffixKey);
                // Column finds a column by field name and NamedColumn by its name; the caller
                // dereferences the result straight away, so a key that matches no column throws
                // and ends up in the catch below.
                GridColumn Column(int key) => ekl.Columns.ColumnByFieldName(GDN.O(key));
                GridColumn NamedColumn(int key) => ekl.Columns.ColumnByName(GDN.O(key));

                // A shifted column gets its tooltip, a VR.NN call on ekl with the field name
                // placed between two resolved strings, and then VR.O with the translation as
                // offset and a factor of 1.
                void ShiftColumn(GridColumn column, int toolTipKey, double offset)
                {
                    column.ToolTip = Text(toolTipKey);
                    VR.NN(ekl, GDN.O(205383) + column.FieldName + GDN.O(205392));
                    VR.O(column, unitSystem, offset, 1d);
                }

                // A scaled column skips the VR.NN call and reaches VR.O with offset 0 and the
                // given factor.
                void ScaleColumn(GridColumn column, int toolTipKey, double factor)
                {
                    column.ToolTip = Text(toolTipKey);
                    VR.O(column, unitSystem, 0d, factor);
                }

                // Each key is resolved to a field name and passed separately to the base class's
                // RN.
                void MakeReadOnly(params int[] keys)
                {
                    foreach (int key in keys)
                    {
                        base.RN(GDN.O(key));
                    }
                }

                // These columns, and the two further down set the same way, are shown only while a
                // debugger is attached.
                Column(10890).Visible = Debugger.IsAttached;
                Column(90825).Visible = Debugger.IsAttached;
                Column(98294).Caption = Text(205232);
                Column(90940).Caption = Text(8431);
                Column(67649).Caption = Text(205255);
                Column(71907).Caption = Text(9050);
                Column(91372).Caption = Text(205322);
                Column(205345).Caption = Text(205360);

                // X columns take translationX and Y columns take translationY; each named column
                // passed with -1 gets offset 0 and factor -1.
                ShiftColumn(Column(90478), 96040, translationX);
                ShiftColumn(Column(90489), 96104, translationY);
                ScaleColumn(NamedColumn(91105), 96168, -1d);
                ShiftColumn(Column(90511), 96232, translationX);
                ShiftColumn(Column(90522), 96296, translationY);
                ScaleColumn(NamedColumn(91195), 96360, -1d);
                ScaleColumn(Column(90544), 205401, 1d);
                ScaleColumn(Column(91309), 205450, 1d);

                NamedColumn(90695).Caption = Text(184400);
                Column(90674).Caption = Text(8431);
                NamedColumn(90645).Caption = Text(184467);

                Column(91543).ToolTip = Text(205507);
                Column(91602).ToolTip = Text(205566);
                Column(91663).ToolTip = Text(205625);
                Column(91726).ToolTip = Text(205686);
                Column(93368).ToolTip = Text(205747);
                Column(93335).ToolTip = Text(205804);
                Column(93401).ToolTip = Text(205861);
                Column(93434).ToolTip = Text(205918);
                Column(92047).ToolTip = Text(205975);
                Column(92112).ToolTip = Text(206038);
                // Each short tooltip reuses the text of the full tooltip above it, joined to one
                // of two suffix keys.
                Column(206101).ToolTip = ShortText(205975, 64106);
                Column(206122).ToolTip = ShortText(206038, 64129);
                Column(92177).ToolTip = Text(206143);
                Column(92242).ToolTip = Text(206206);
                Column(206269).ToolTip = ShortText(206143, 64106);
                Column(206290).ToolTip = ShortText(206206, 64129);
                Column(91787).ToolTip = Text(206311);
                Column(91852).ToolTip = Text(206370);
                Column(206429).ToolTip = ShortText(206311, 64106);
                Column(206450).ToolTip = ShortText(206370, 64129);
                Column(91917).ToolTip = Text(206471);
                Column(91982).ToolTip = Text(206530);
                Column(206589).ToolTip = ShortText(206471, 64106);
                Column(206610).ToolTip = ShortText(206530, 64129);
                Column(92309).ToolTip = Text(206631);
                Column(92378).ToolTip = Text(206690);
                // These tooltips come from the same format key, filled with a different argument
                // key each time.
                Column(92449).ToolTip = Format(72718, 206749);
                Column(206758).ToolTip = ShortText(206631, 64106);
                Column(206779).ToolTip = ShortText(206690, 64129);
                Column(92506).ToolTip = Text(206800);
                Column(92575).ToolTip = Text(206859);
                Column(92646).ToolTip = Format(72718, 206918);
                Column(206927).ToolTip = ShortText(206800, 64106);
                Column(206948).ToolTip = ShortText(206859, 64129);
                Column(92703).ToolTip = Text(206969);
                Column(92774).ToolTip = Text(207030);
                Column(92847).ToolTip = Format(72718, 207091);
                Column(92888).Visible = Debugger.IsAttached;
                Column(207100).ToolTip = ShortText(206969, 64106);
                Column(207123).ToolTip = ShortText(207030, 64129);
                Column(92937).ToolTip = Text(207146);
                Column(93008).ToolTip = Text(207207);
                Column(93081).ToolTip = Format(72718, 207268);
                Column(93122).Visible = Debugger.IsAttached;
                Column(207277).ToolTip = ShortText(207146, 64106);
                Column(207300).ToolTip = ShortText(207207, 64129);
                Column(93525).ToolTip = Text(207323);
                Column(93586).ToolTip = Text(207372);
                Column(93760).ToolTip = Text(207421);
                Column(93789).ToolTip = Text(207470);
                Column(93651).ToolTip = Text(207519);
                Column(93716).ToolTip = Text(207568);
                Column(93167).ToolTip = Text(207617);
                Column(93234).ToolTip = Text(207662);
                Column(207707).ToolTip = Text(207724);
                Column(207777).ToolTip = Text(207794);
                Column(207847).ToolTip = Text(207864);
                Column(207917).ToolTip = Text(207934);
                Column(207987).ToolTip = Text(208004);
                Column(208057).ToolTip = Text(208074);

                // SingleOrDefault returns null if no band matches and throws if more than one
                // does; either way the next line fails and the catch reports it.
                GridBand gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.O);
                gridBand.Caption = Text(96766);
                // Writing back the saved width means a band missing from the dictionary would
                // raise a lookup error instead.
                gridBand.Width = bandWidths[gridBand];

                gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.AN);
                gridBand.Caption = Text(148124);
                gridBand.Width = bandWidths[gridBand];
                // The band's columns share its restored width evenly using integer division, so a
                // 301-wide band over 3 columns gives each column 100 and the remainder is dropped.
                // If the list is empty the loop never runs, so no division happens.
                List<BandedGridColumn> bandColumns = VR.O(ekl, gridBand);
                foreach (BandedGridColumn column in bandColumns)
                {
                    column.Width = gridBand.Width / bandColumns.Count;
                }

                gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.NN);
                gridBand.Caption = Text(208127);
                gridBand.ToolTip = Text(208192);
                gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.XN);
                gridBand.Caption = Text(208251);
                gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.FN);
                gridBand.Caption = Text(208308);
                gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.JN);
                gridBand.Caption = Text(208379);
                gridBand = ekl.Bands.Cast<GridBand>().SingleOrDefault(ch.hxo.EN);
                gridBand.Caption = Text(208450);

                // Design, Column, and Shear or Truss projects each lock their own set of fields
                // and hide some of elt, elu, elv and elw; every other module only locks the first
                // field.
                if (ejz == XGSLabGlobals.Enums.XGSLabModule.Design)
                {
                    // Design locks the widest set of fields and hides elu, elv and elw.
                    MakeReadOnly(90940, 98294, 91787, 91852, 91917, 91982, 92047, 92112, 92177, 92242,
                        206101, 206122, 206269, 206290, 91543, 91602, 92309, 92378, 92449, 92506,
                        92575, 92646, 206758, 206779, 206927, 206948, 92703, 92774, 92847, 92937,
                        93008, 93081, 207100, 207123, 207277, 207300, 91663, 91726, 93234, 93167,
                        91309, 93368, 93434, 93335, 93401, 93525, 93586, 93651, 93716, 93760,
                        93789, 92888, 93122);

                    elw.Visible = false;
                    elv.Visible = false;
                    elu.Visible = false;
                }
                else if (ejz == XGSLabGlobals.Enums.XGSLabModule.Column)
                {
                    // Column locks a smaller set and hides elv and elw, leaving elu visible.
                    MakeReadOnly(90940, 98294, 91309, 93368, 93434, 93335, 93401, 93525, 93586, 93651,
                        93716, 93760, 93789, 92449, 92646, 92847, 93081);

                    elw.Visible = false;
                    elv.Visible = false;
                }
                else if ((diy.Module == XGSLabGlobals.Enums.XGSLabModule.Shear) || (diy.Module == XGSLabGlobals.Enums.XGSLabModule.Truss))
                {
                    // Shear and Truss share one list and hide all four of elt, elu, elv and elw.
                    MakeReadOnly(67649, 92047, 92112, 92177, 92242, 91543, 91602, 92309, 92378, 92449,
                        92506, 92575, 92646, 92703, 92774, 92847, 92937, 93008, 93081, 91663,
                        91726, 93234, 93167, 93368, 93434, 93335, 93401, 93525, 93586, 93651,
                        93716, 93760, 93789, 92888, 93122, 90695, 90674, 90645, 91787, 91852,
                        91917, 91982);

                    elu.Visible = false;
                    elt.Visible = false;
                    elw.Visible = false;
                    elv.Visible = false;
                }
                else
                {
                    MakeReadOnly(98294);
                }
                // Runs only after every column, band and read-only change is in place, and the
                // grid is then invalidated so it repaints with them.
                KN();
                ekl.Invalidate();
            }
            catch (Exception ex)
            {

                // The exception message goes to VL.NN after a resolved prefix; nothing is
                // rethrown, so the caller carries on with a partly updated grid.
                VL.NN(GDN.O(208507) + ex.Message);

            }

        }




    }

   }
