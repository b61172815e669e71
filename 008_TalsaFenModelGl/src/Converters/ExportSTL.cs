/*
 * Exports the model as STL under a .stl name. It uses the same async-or-synchronous writer pattern
 * as the other exporters, with a WriteSTL built from unit-aware parameters.
 */
using System;
using devDept.Eyeshot.Translators;
using devDept.Eyeshot.Control;

namespace TalsaFen.ModelGl.Converters
{
    public class ExportSTL : ExportBase
    {
        #region Constructors
        public ExportSTL()
        {
        }
        #endregion
        #region Properties
        public override string Extension
        {
            get { return ".stl"; }
        }
        public override string Description
        {
            get { return "STL file (*" + Extension + ")"; }
        }
        #endregion
        #region Methods
        protected override bool GoExport(Design model, string fName, bool async)
        {
            bool ret = true;
            try
            {
                // The constructor takes an extra boolean argument that the other writers here do
                // not take.
                WriteFileAsync writer = new WriteSTL(new WriteParamsWithUnits(model, false, false), fName, false);
                if (async)
                {
                    model.StartWork(writer);
                }
                else
                {
                    // The synchronous path blocks until the file is written.
                    writer.DoWork();
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
        #endregion
    }
}
