using System;
using System.Collections.Generic;
using System.Linq;
using Complex = System.Numerics.Complex;
using DevExpress.XtraLayout;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public partial class FNN : CD
    {
        /// <summary>
        /// Opens the conductor editor on the conductors to edit (EJN: the model's selection, flag
        /// false; VNN: the default conductors of a new library conductor, flag true). The flag is
        /// kept in reservedFlag, the one flag no code of the form sets or reads. The lists the form
        /// fills are made here; editedConductors stays null, so Apply edits the selection.
        /// </summary>
        public FNN(IApplication host, List<Conductors> conductors, bool flag)
            : base(host)
        {
            connectedIndices = new List<int>();
            scaledInputs = new List<UnitControlEntry>();
            scaledGroups = new List<LayoutControlGroup>();
            selectedConductors = conductors;
            reservedFlag = flag;
            module = host.Module;
            loading = true;
            InitializeComponent();
            RegisterScaledInputs();
        }

        /// <summary>
        /// Writes the form's edits into the first count conductors being edited (the edited list,
        /// else the selection): reference count, geometry, electrical values, coefficients and
        /// sources, each writing only the edits the user modified. A conductor whose sources were
        /// switched on or off asks for the redraw ApplyChanges makes.
        /// </summary>
        private void RN(int count)
        {
            List<Conductors> conductors = editedConductors ?? selectedConductors;
            for (int i = 0; i < count && i < conductors.Count; i++)
            {
                Conductors conductor = conductors[i];
                ApplyReferenceCount(conductor);
                ApplyGeometry(conductor);
                ApplyElectrical(conductor);
                ApplyCoefficients(conductor);
                if (ApplySources(conductor))
                {
                    redrawRequired = true;
                }
            }
        }

        // The steps below are in no file: FNN's load and refresh steps under its other naming.

        /// <summary>
        /// Shows the selected conductors' values in the edits (run on load and, "so the displayed
        /// values are refreshed in the new format", after a format change): each edit shows the
        /// value the conductors share, or the mixed-value text GDN.O(2) that the Apply methods skip;
        /// complex values show real and imaginary parts, or modulus and phase in degrees in the
        /// polar format. The edits then count as not modified.
        /// </summary>
        private void ON()
        {
            if (selectedConductors == null || selectedConductors.Count == 0)
            {
                return;
            }
            ShowValue(startXEdit, c => c.ly_Xs);
            ShowValue(startYEdit, c => c.ly_Ys);
            ShowValue(startZEdit, c => c.ly_Zs);
            ShowValue(endXEdit, c => c.ly_Xe);
            ShowValue(endYEdit, c => c.ly_Ye);
            ShowValue(endZEdit, c => c.ly_Ze);
            ShowValue(radiusEdit, c => c.ly_a);
            referenceCountEdit.NN = Shared(c => c.dv_Nref);
            referenceCountEdit.Modified = false;
            ShowText(ksiEdit, c => c.el_ksi);
            ShowText(kuiEdit, c => c.el_kui);
            ShowText(ksrEdit, c => c.el_ksr);
            ShowText(kurEdit, c => c.el_kur);
            ShowText(startLongitudinalThresholdEdit, c => c.el_VthLs);
            ShowText(endLongitudinalThresholdEdit, c => c.el_VthLe);
            ShowText(startTransverseThresholdEdit, c => c.el_VthTs);
            ShowText(endTransverseThresholdEdit, c => c.el_VthTe);
            ShowComplex(startCurrentEdit, c => new Complex(c.el_Jes_Re, c.el_Jes_Im));
            ShowComplex(endCurrentEdit, c => new Complex(c.el_Jee_Re, c.el_Jee_Im));
            ShowComplex(startEmfEdit, c => new Complex(c.el_Ees_Re, c.el_Ees_Im));
            ShowComplex(endEmfEdit, c => new Complex(c.el_Eee_Re, c.el_Eee_Im));
            ShowComplex(startImpedanceEdit, c => new Complex(c.el_Zes_Re, c.el_Zes_Im));
            ShowComplex(endImpedanceEdit, c => new Complex(c.el_Zee_Re, c.el_Zee_Im));
            ShowComplex(startTerminalImpedanceEdit, c => new Complex(c.el_Zets_Re, c.el_Zets_Im));
            ShowComplex(endTerminalImpedanceEdit, c => new Complex(c.el_Zete_Re, c.el_Zete_Im));
            ShowComplex(voltageSourceEdit, c => new Complex(c.el_V_Re_source, c.el_V_Im_source));
            ShowComplex(currentSourceEdit, c => new Complex(c.el_I_Re_source, c.el_I_Im_source));
            ShowComplex(currentDensitySourceEdit, c => new Complex(c.el_J_Re_source, c.el_J_Im_source));
        }

        /// <summary>The value the selected conductors share, as text, or the mixed-value text GDN.O(2).</summary>
        private string Shared<T>(Func<Conductors, T> value)
        {
            List<T> values = selectedConductors.Select(value).Distinct().ToList();
            return values.Count == 1 ? Convert.ToString(values[0]) : GDN.O(2);
        }

        private void ShowValue(IJ edit, Func<Conductors, double> value)
        {
            List<double> values = selectedConductors.Select(value).Distinct().ToList();
            if (values.Count == 1)
            {
                edit.Value = values[0];
            }
            else
            {
                edit.Value = null;
                edit.EditValue = GDN.O(2);
            }
            edit.Modified = false;
        }

        private void ShowText(IJ edit, Func<Conductors, double> value)
        {
            edit.NN = Shared(value);
            edit.Modified = false;
        }

        private void ShowComplex(ComplexEdit edit, Func<Conductors, Complex> value)
        {
            if (formatRadioGroup.SelectedIndex == 1)
            {
                edit.NN = Shared(c => value(c).Magnitude);
                edit.FN = Shared(c => XL.O(value(c).Phase));
            }
            else
            {
                edit.NN = Shared(c => value(c).Real);
                edit.FN = Shared(c => value(c).Imaginary);
            }
            edit.ModifiedRe = false;
            edit.ModifiedIm = false;
        }

        /// <summary>First step of the module setup; in no file.</summary>
        private void IN(bool value) => throw new NotSupportedException("FNN.IN: the module setup step is in no file.");

        /// <summary>Selecting a conductor type; in no file.</summary>
        private void VN(string type) => throw new NotSupportedException("FNN.VN: selecting a conductor type is in no file.");

        /// <summary>Module step of the load (before the groups collapse); in no file.</summary>
        private void RN(XGSLabModule currentModule, bool value) => throw new NotSupportedException("FNN.RN(module, bool): the module step of the load is in no file.");

        /// <summary>Whether the edit is a partial edit (ApplyChanges); the test is in no file.</summary>
        private bool kwj() => throw new NotSupportedException("FNN.kwj: the partial-edit test is in no file.");

        /// <summary>Whether the edit is a segment edit (ApplyChanges); the test is in no file.</summary>
        private bool kwk() => throw new NotSupportedException("FNN.kwk: the segment-edit test is in no file.");
    }
}
