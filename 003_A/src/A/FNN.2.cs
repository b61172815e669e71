using System;
using System.Collections.Generic;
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
        public FNN(IG host, List<Conductors> conductors, bool flag)
            : base(host)
        {
            connectedIndices = new List<int>();
            scaledInputs = new List<QWN>();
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

        /// <summary>Shows the selected conductors' values in the edits (run on load and after a format change); in no file.</summary>
        private void ON() => throw new NotSupportedException("FNN.ON: showing the conductors' values is in no file.");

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
