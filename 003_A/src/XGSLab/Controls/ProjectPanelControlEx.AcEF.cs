/*
 * Drives the AC electric-field section of the project panel. It works out the plotted value range
 * from the post-processing results, maps the phasor-component radio group to A.PhasorPart, and
 * keeps the controls consistent with the chosen options. RefreshMaxrMinrEF_AC scans the result
 * collections for the selected component, writes FieldMax and FieldMin back to the panel binding,
 * and then notifies listeners. SetEFNormalOnly and RefreshEFComponentSelection both rely on each
 * radio item's position being equal to its A.PhasorPart value. The popup handlers copy flags from
 * _acRecordsEF into the checked combo items by matching names, and AcEFChangeColCode switches
 * between custom levels and the linear/log scale.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;
using devDept.Geometry;
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using XGSLabData.db;
using PRIROBEXLibrary.Classes.Matrix;
using XGSLabGlobals.Enums;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Numerics;
using ValvoZa.Classes.Support;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region Sect AC del formulari

        /// <summary>
        /// Scans every value of the component picked by PhasorPart and keeps a running maximum and
        /// minimum. The NormalOnly flag decides whether the normal-field collection or the
        /// full-field collections are read.
        /// </summary>
        private void RefreshMaxrMinrEF_AC()
        {
            // Values from the Z collections and from lE3d_zInterfaceAir are multiplied by this
            // factor before being compared. Magnitudes are unchanged by it. Real and imaginary
            // parts change sign: 2+3i is counted as real -2 and imaginary -3.
            double a = -1;
            // The bounds start at opposite extremes, so the first value scanned replaces both of
            // them. If nothing is scanned, they stay at these sentinels and later become NaN.
            double maxAcEF = double.MinValue;
            double minAcEF = double.MaxValue;

            // Only the Name of each entry is used below, to pick the tags that are checked.
            var ppvAcList = A.BVN.O(_app, EnumPPRes.AcElecField);

            // The loop body reads whole FD_AC_EF collections and does not read the tag. Each tag
            // that passes therefore rescans the same data, which leaves the range unchanged. If no
            // tag passes, no data is read at all.
            foreach (var tag in ppvAcList.Select(x => x.Name).ToList())
            {
                // The post-processor decides per tag whether the scan runs for this result kind.
                if (_app.PostPro.ktw(EnumPPRes.AcElecField, tag))
                {
                    // In normal-only mode only Magnitude, Real and Imaginary are measured, all
                    // taken from FieldNormal.
                    if (((A.PlotBase)_panelBindsAcEF).NormalOnly)
                    {
                        // This switch reads PhasorPart from the electric field binding, the same
                        // one used in the other branch.
                        switch (_panelBindsAcEF.PhasorPart)
                        {
                            // Undefined and every component not listed below, such as MagnitudeX,
                            // leave the bounds at their sentinels, so both limits end up NaN.
                            default:
                            case A.PhasorPart.Undefined: break;
                            case A.PhasorPart.Magnitude:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldNormal)
                                {
                                    maxAcEF = Math.Max(complex.Value.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Magnitude, minAcEF);
                                }
                                break;
                            case A.PhasorPart.Real:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldNormal)
                                {
                                    maxAcEF = Math.Max(complex.Value.Real, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Real, minAcEF);
                                }
                                break;
                            case A.PhasorPart.Imaginary:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldNormal)
                                {
                                    maxAcEF = Math.Max(complex.Value.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Imaginary, minAcEF);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // This switch has no default case, so an unlisted part scans nothing. The
                        // total parts read Field and the interface collection, while X and Y parts
                        // read only their own collection.
                        switch (_panelBindsAcEF.PhasorPart)
                        {
                            case A.PhasorPart.Undefined: break;
                            case A.PhasorPart.Magnitude:
                                foreach (var complex in ((A.YCX)_app.PostPro.FD_AC_EF).Field)
                                {
                                    maxAcEF = Math.Max(complex.Value.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Magnitude, minAcEF);
                                }
                                // The total parts also include the interface values from
                                // lE3d_zInterfaceAirMod, which are read as plain complex numbers
                                // without the sign factor.
                                foreach (var complex in _app.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod)
                                {
                                    maxAcEF = Math.Max(complex.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(complex.Magnitude, minAcEF);
                                }
                                break;
                            case A.PhasorPart.MagnitudeX:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldX)
                                {
                                    maxAcEF = Math.Max(complex.Value.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Magnitude, minAcEF);
                                }
                                break;
                            case A.PhasorPart.MagnitudeY:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldY)
                                {
                                    maxAcEF = Math.Max(complex.Value.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Magnitude, minAcEF);
                                }
                                break;
                            case A.PhasorPart.MagnitudeZ:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldZ)
                                {
                                    // Example: a FieldZ value of 3-4i becomes -3+4i, and its
                                    // magnitude of 5 is the same either way.
                                    var c = a * complex.Value;
                                    maxAcEF = Math.Max(c.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(c.Magnitude, minAcEF);
                                }
                                // The Z components also take in lE3d_zInterfaceAir, scaled by the
                                // same factor.
                                foreach (var vlueCom in _app.PostPro.FD_AC_EF.lE3d_zInterfaceAir)
                                {
                                    var c = a * vlueCom;
                                    maxAcEF = Math.Max(c.Magnitude, maxAcEF);
                                    minAcEF = Math.Min(c.Magnitude, minAcEF);
                                }
                                break;
                            case A.PhasorPart.Real:
                                foreach (var complex in ((A.YCX)_app.PostPro.FD_AC_EF).Field)
                                {
                                    maxAcEF = Math.Max(complex.Value.Real, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Real, minAcEF);
                                }
                                foreach (var complex in _app.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod)
                                {
                                    maxAcEF = Math.Max(complex.Real, maxAcEF);
                                    minAcEF = Math.Min(complex.Real, minAcEF);
                                }
                                break;
                            case A.PhasorPart.RealX:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldX)
                                {
                                    maxAcEF = Math.Max(complex.Value.Real, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Real, minAcEF);
                                }
                                break;
                            case A.PhasorPart.RealY:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldY)
                                {
                                    maxAcEF = Math.Max(complex.Value.Real, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Real, minAcEF);
                                }
                                break;
                            case A.PhasorPart.RealZ:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldZ)
                                {
                                    // Example: a real part of 0.7 is counted as -0.7, so the
                                    // factor can swap which value is the maximum.
                                    var c = a * complex.Value;
                                    maxAcEF = Math.Max(c.Real, maxAcEF);
                                    minAcEF = Math.Min(c.Real, minAcEF);
                                }
                                foreach (var vlueCom in _app.PostPro.FD_AC_EF.lE3d_zInterfaceAir)
                                {
                                    var c = a * vlueCom;
                                    maxAcEF = Math.Max(c.Real, maxAcEF);
                                    minAcEF = Math.Min(c.Real, minAcEF);
                                }
                                break;
                            case A.PhasorPart.Imaginary:
                                foreach (var complex in ((A.YCX)_app.PostPro.FD_AC_EF).Field)
                                {
                                    maxAcEF = Math.Max(complex.Value.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Imaginary, minAcEF);
                                }
                                foreach (var complex in _app.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod)
                                {
                                    maxAcEF = Math.Max(complex.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(complex.Imaginary, minAcEF);
                                }
                                break;
                            case A.PhasorPart.ImaginaryX:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldX)
                                {
                                    maxAcEF = Math.Max(complex.Value.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Imaginary, minAcEF);
                                }
                                break;
                            case A.PhasorPart.ImaginaryY:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldY)
                                {
                                    maxAcEF = Math.Max(complex.Value.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(complex.Value.Imaginary, minAcEF);
                                }
                                break;
                            case A.PhasorPart.ImaginaryZ:
                                foreach (var complex in ((ValvoZa.Classes.Support.PostProVectorAC)_app.PostPro.FD_AC_EF).FieldZ)
                                {
                                    var c = a*complex.Value;
                                    maxAcEF = Math.Max(c.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(c.Imaginary, minAcEF);
                                }
                                foreach (var vlueCom in _app.PostPro.FD_AC_EF.lE3d_zInterfaceAir)
                                {
                                    var c = a * vlueCom ;
                                    maxAcEF = Math.Max(c.Imaginary, maxAcEF);
                                    minAcEF = Math.Min(c.Imaginary, minAcEF);
                                }
                                break;
                        }
                    }
                }
            }

            ((A.PlotBase)_panelBindsAcEF).FieldMax = maxAcEF == double.MinValue ? double.NaN : maxAcEF;
            ((A.PlotBase)_panelBindsAcEF).FieldMin = minAcEF == double.MaxValue ? double.NaN : minAcEF;
            // FieldMax and FieldMin were set just above, becoming NaN when nothing was scanned.
            // Raising the notification only after both are written lets listeners see a consistent
            // pair.
            _panelBindsAcEF.NotifyPropertyChanged();
        }
        #endregion

        
        #region Secc AC Component en curs de visualitzacio

        /// <summary>
        /// Copies the radio group index into PhasorPart. This relies on the item order matching the
        /// A.PhasorPart numbering.
        /// </summary>
        public void RefreshEFComponentSelection(bool initZero=false)
        {
            // Returns when _app is null or the scheduler is on, so the selection is not copied in
            // either case.
            if (_app?.Properties.Scheduler.On ?? true)
                return;

            // With initZero, selection resets to index 0 before it is copied, so PhasorPart
            // becomes (A.PhasorPart)0.
            if (initZero)
                this.rdGrpEFAc.SelectedIndex = 0;

            // The cast takes the position as the enum value. Index 2 becomes (A.PhasorPart)2, so
            // reordering the radio items changes which component gets plotted.
            _app.Properties.Gui.AcEF.PhasorPart = (A.PhasorPart)this.rdGrpEFAc.SelectedIndex;

            // Repaints the radio group so it shows the current selection.
            this.rdGrpEFAc.Refresh();
        }
        #endregion

        #region Seccio AreaBoxes custom i Default

        /// <summary>
        /// Shows the binding's filter limits in the two text boxes, using the current culture's
        /// number format. NaN limits appear as their ToString text.
        /// </summary>
        public void RefreshPotBoxEF(AreaBoxesEF oBox, A.QRX panelBind)
        {
            if (_app?.Properties.Scheduler.On ?? true)
                return;

            txtACefMax.Text = panelBind.FilterMax.ToString();
            txtACefMin.Text = panelBind.FilterMin.ToString();
        }
        #endregion
        #region Chk ou de la pagina que estableix les components a computar en el phasor (Filtres de seleccio de compoments (rdGrp i chksEF) i booleans (chksMf/chksEF).)

        /// <summary>
        /// Enables radio items to match the NormalOnly checkbox and the lin/log combo, where index
        /// 1 means logarithmic. Item position i stands for the A.PhasorPart value, so the items must stay
        /// in enum order.
        /// </summary>
        public void SetEFNormalOnly()
        {
            // The counter i follows each item's position and is compared against A.PhasorPart
            // values.
            int i = 0;
            if (chkOnlyNormalEF.Checked)
            {
                // Normal-only mode enables just the Magnitude, Real and Imaginary items and
                // disables every X, Y and Z item.
                foreach (RadioGroupItem item in rdGrpEFAc.Properties.Items)
                {
                    switch (i)
                    {
                        case (int)A.PhasorPart.Magnitude:
                        case (int)A.PhasorPart.Real:
                        case (int)A.PhasorPart.Imaginary:
                            {
                                // On the logarithmic scale (index 1) Real and Imaginary are
                                // disabled as well, leaving Magnitude as the only choice.
                                if ((i == (int)A.PhasorPart.Real) || (i == (int)A.PhasorPart.Imaginary))
                                {
                                    if (cmbLinLogEFArea.SelectedIndex == 1)
                                    {
                                        item.Enabled = false;
                                        // This break leaves the switch before item.Enabled is set
                                        // back to true, so the item stays disabled.
                                        break;
                                    }
                                }
                                item.Enabled = true;
                                break;
                            }
                        default:
                            {
                                item.Enabled = false;
                                break;
                            }
                    }
                    // The counter is advanced after the switch so that every item, enabled or not,
                    // moves the position forward by one.
                    i++;
                }
            }
            else
            {
                // In full mode the four magnitude items are always enabled. Every other item is
                // enabled only on the linear scale.
                foreach (RadioGroupItem item in rdGrpEFAc.Properties.Items)
                {
                    if ((i == (int)A.PhasorPart.Magnitude) || (i == (int)A.PhasorPart.MagnitudeX) || (i == (int)A.PhasorPart.MagnitudeY) || (i == (int)A.PhasorPart.MagnitudeZ))
                    {
                        item.Enabled = true;
                        i++;
                        continue;
                    }
                    if (cmbLinLogEFArea.SelectedIndex == 1)
                    {
                        item.Enabled = false;
                        i++;
                        continue;
                    }
                    item.Enabled = true;
                    i++;
                }
                //s'ha de mantenir el DrawPhasorPart en l'opció que estava a l'entrar a logaritmic
                if(cmbLinLogEFArea.SelectedIndex == 1)// logaritmic
                {
                    // On the logarithmic scale, a selection outside the four magnitude items moves
                    // to Magnitude. For example, RealX becomes Magnitude, while MagnitudeY is left
                    // as it is.
                    if (rdGrpEFAc.SelectedIndex != (int)A.PhasorPart.Magnitude)
                    {
                        if (rdGrpEFAc.SelectedIndex != (int)A.PhasorPart.MagnitudeX)
                        {
                            if (rdGrpEFAc.SelectedIndex != (int)A.PhasorPart.MagnitudeY)
                            {
                                if (rdGrpEFAc.SelectedIndex != (int)A.PhasorPart.MagnitudeZ)
                                {
                                    rdGrpEFAc.SelectedIndex = (int)A.PhasorPart.Magnitude;
                                    this.rdGrpEFAc.Refresh();
                                }   
                            }   
                        }   
                    }      
                }
            }
        }
        #endregion


        #region Evento chkcmbAcEx

        /// <summary>
        /// Before the popup opens, each item's check state is set from the Enabled flag of the
        /// record in _acRecordsEF that has the same Name.
        /// </summary>
        private void chkcmbEnabledAcEF_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Without a project context, nothing is synchronised and the items keep their current
            // states.
            if (_app?.Project?.ctx == null)
                return;
            foreach (CheckedListBoxItem item in chkcmbEnabledAcEF.Properties.Items)
            {
                // Items with no matching record are left unchanged. If several records share a
                // name, the first one wins.
                var ppvac = _acRecordsEF.FirstOrDefault(x => x.Name == item.Description);
                if (ppvac != null)
                {
                    item.CheckState = ppvac.Enabled ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Rebinds the checked combo to _acRecordsEF.
        /// </summary>
        private void chkcmbEnabledAcEF_SetBind()
        {
            chkcmbEnabledAcEF.Properties.Items.Clear();


            // Items, data bindings and the data source are all cleared before the new
            // BindingSource is attached, so no entries or bindings from an earlier list remain.
            chkcmbEnabledAcEF.DataBindings.Clear();

            chkcmbEnabledAcEF.Properties.DataSource = null;
            chkcmbEnabledAcEF.Properties.DataSource = new BindingSource(_acRecordsEF, "");

            // After binding, the whole record list is passed as the edit value.
            chkcmbEnabledAcEF.SetEditValue(_acRecordsEF);
        }
        #endregion
        #region Evento chkcmbAcPlot


        /// <summary>
        /// Sets each item's check state from the Selected flag of the record with the same name.
        /// </summary>
        private void chkcmbPlotFilterEF_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (_app?.Project?.ctx == null)
                return;
            foreach (CheckedListBoxItem item in chkcmbPlotFilterEF.Properties.Items)
            {
                var ppvAc = _acRecordsEF?.FirstOrDefault(x => x.Name == item.Description);
                // An item is unchecked first in case no record matches, including when
                // _acRecordsEF is null. A matching record then overrides this with its Selected
                // flag.
                item.CheckState = ppvAc == null ? CheckState.Unchecked : CheckState.Checked;
                if (ppvAc != null)
                {
                    item.CheckState = ppvAc.Selected ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }
        #endregion
        #region NormalEF

        /// <summary>
        /// A custom colour code shows the custom-level controls and locks the lin/log combo. Any
        /// other colour code hides those controls and unlocks the combo.
        /// </summary>
        private void AcEFChangeColCode()
        {
            if (_panelBindsAcEF.ColCode == A.ColorCode.Custom)
            {
                // Shows a message looked up by resource number through the main application.
                A.MainWindow.Messages.O(A.MessageKind.Control, A.HFX.QF, ((A.MainApplication)_app).O.O(A.GDN.O(291081)), false);
                this._changeColControlsEF.ForEach(x => x.Visibility = LayoutVisibility.Always);
                // The lin/log choice is disabled while custom levels are in use.
                cmbLinLogEFArea.Enabled = false;
            }
            else
            {
                this._changeColControlsEF.ForEach(x => x.Visibility = LayoutVisibility.Never);
                cmbLinLogEFArea.Enabled = true;
            }
            // Called in both branches, passing the colour code and the number of levels for
            // btnXglAreaEF.
            EnableViewWhenLevels(_app.Properties.Gui.AcEF.ColCode, _app.Properties.Gui.AcEF.Levels.Count, this.btnXglAreaEF, true);
        }


        #endregion
    }
}
