using System;
using System.Collections.Generic;
using System.IO;
using devDept;
using devDept.Eyeshot.Translators;

namespace TalsaFen.ModelGl.Converters
{
    public delegate bool ExportBefore(object sender, ExportController e);

    /// <summary>
    /// Chooses an export format from the file extension or a given type, runs it, and keeps the
    /// resulting message.
    /// </summary>
    public class ExportController
    {
        #region Fields
        ExportBase export;
        MessageResult result;
        private bool async;
        private string fileName;
        private ModelDesign frame;
        WorkUnit.ProgressChangedEventHandler progress;

        /// <summary>
        /// Optional DWG and DXF writers are looked up by name in the entry assembly and offered
        /// only when found.
        /// </summary>
        private static string dwgTypeName = "Eyeshot.Translators.WriteDWG";
        private static string dxfTypeName = "Eyeshot.Translators.WriteDXF";
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fr">Marco donde se monta el modelo</param>
        /// <param name="fname">Nombre del fichero</param>
        /// <param name="async">Indica si es asíncrono o no</param>
        public ExportController(ModelDesign fr, string fname, bool async = false)
        {
            FileName = fname;
            Frame = fr;
            Async = async;

            // Async completion is reported through the model's WorkCompleted event; the handler
            // detaches itself after the first file write finishes.
            if (async)
                Frame.WorkCompleted += new WorkUnit.WorkCompletedEventHandler(frm_WorkCompleted);
            // Until Execute runs, the result reads as not specifically handled.
            Result = new WarningMessageResult((int)MessageLabel.NotSpecificallyTreated, new object[] { });
            Progress = null;
        }
        ~ExportController()
        {
            if (Async)
            {
                Frame.WorkCompleted -= new WorkUnit.WorkCompletedEventHandler(frm_WorkCompleted);
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Resultado de la exportación
        /// </summary>
        public MessageResult Result
        {
            get { return result; }
            private set { result = value; }
        }
        /// <summary>
        /// Indica si la exportación es asíncrona o no
        /// </summary>
        public bool Async
        {
            get { return async; }
            private set { async = value; }
        }
        /// <summary>
        /// Nombre de fichero
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            private set { fileName = value; }
        }
        public ModelDesign Frame
        {
            get { return frame; }
            private set { frame = value; }
        }
        public WorkUnit.ProgressChangedEventHandler Progress
        {
            get { return progress; }
            set { progress = value; }
        }
        /// <summary>
        /// Indica si tiene la clase de DWG de Autodesk
        /// </summary>
        public bool HasAutodeskDWG
        {
            get { return System.Reflection.Assembly.GetEntryAssembly().GetType(dwgTypeName) != null; }
        }
        /// <summary>
        /// Indica si tiene la clase de DXF de Autodesk
        /// </summary>
        public bool HasAutodeskDXF
        {
            get { return System.Reflection.Assembly.GetEntryAssembly().GetType(dxfTypeName) != null; }
        }

        public static List<Type> ExportTypes
        {
            get
            {
                List<Type> l = new List<Type>();
                System.Reflection.Assembly ProjectAssembly = System.Reflection.Assembly.GetEntryAssembly();
                Type Ut = ProjectAssembly.GetType(dwgTypeName);
                if (Ut != null)
                    l.Add(Ut);
                Ut = ProjectAssembly.GetType(dxfTypeName);
                if (Ut != null)
                    l.Add(Ut);
                l.Add(typeof(ExportEyeshot));
                l.Add(typeof(ExportSTEP));
                l.Add(typeof(ExportIGES));
                l.Add(typeof(ExportSTL));
                l.Add(typeof(ExportOBJ));
                l.Add(typeof(ExportWebGL));
                return l;
            }
        }
        #endregion
        #region Methods
        public static Type TypeClassFromExtension(string fname)
        {
            Type resultClass = null;
            if (Path.HasExtension(fname))
            {
                // Both sides are compared without their leading dot, as ExportEyeshot's Extension
                // has none while the other Extension properties keep theirs.
                string ext = Path.GetExtension(fname).Substring(1);
                foreach (Type i in ExportTypes)
                {
                    // Builds a throwaway instance of each type just to read its extension, so each
                    // type needs a parameterless constructor.
                    if (String.Compare(((ExportBase)Activator.CreateInstance(i)).Extension.TrimStart('.'), ext, true) == 0)
                    {
                        resultClass = i;
                        break;
                    }
                }
            }
            return resultClass;
        }

        /// <summary>
        /// Each format adds a "description|*ext;*ext" pair, and an all-files entry ends the list.
        /// </summary>
        public static string GetExtensionFilter(List<Type> eListTypes)
        {
            string f = "";
            foreach (Type i in eListTypes)
            {
                ExportBase e = (ExportBase)Activator.CreateInstance(i);
                f += e.Description + " " + A.VN.Text_Files + "|";
                f += "*" + e.Extension;
                f += ";";
                f += "*" + e.Extension;
                f += "|";
            }
            f += A.VN.Text_FilterAllFiles;
            return f;
        }
        #endregion
        #region Events
        private void frm_WorkCompleted(object sender, WorkCompletedEventArgs e)
        {
            if (e.WorkUnit is WriteFileAsync)
            {
                var write = (WriteFileAsync)e.WorkUnit;
                if (export!=null)
                {
                    // The base export's result is set once the export is started, so this copies
                    // that result rather than anything about the finished write.
                    Result = export.Result;
                }
                Frame.WorkCompleted -= new WorkUnit.WorkCompletedEventHandler(frm_WorkCompleted);
            }
        }
        #endregion

        /// <summary>
        /// Método principal de exportación a formato distinto.
        /// </summary>
        /// <param name="beforeEvent">Notificación previa para modificar los datos del fichero a exportar</param>
        /// <returns>Valor correcto en caso de exportar, en otro caso el error descoñocido, </returns>
        public virtual void Execute(Type fmt, ExportBefore beforeEvent = null)
        {
            // Starts as success, then is overwritten by the export result, a cancelled hook, or an
            // unknown type.
            Result = new MessageResult((int)MessageLabel.Correct, new object[] { });

            export = ExportBase.NewExport(fmt);
            if (export != null)
            {
                // A hook returning false cancels the export and gives an unknown error.
                if (beforeEvent == null || beforeEvent != null && beforeEvent(export, this))
                {
                    export.RunExport(Frame, FileName, Async);
                    Result = export.Result;
                }
                else
                    Result = new ErrorMessageResult((int)MessageLabel.ErrUnknown, new object[] { });

            }
            else
                Result = new ErrorMessageResult((int)MessageLabel.ErrCommandExecution, new object[] { });
        }
        /// <summary>
        /// Método principal de exportación a formato distinto.
        /// </summary>
        /// <param name="beforeEvent">Notificación previa para modificar los datos del fichero a exportar</param>
        /// <returns>Valor correcto en caso de exportar, en otro caso el error descoñocido, </returns>
        public void Execute(ExportBefore beforeEvent = null)
        {
            // The format comes from the file's own extension; an unmatched one ends as a
            // command-execution error.
            Type expo = TypeClassFromExtension(FileName);
            if (expo != null)
                Execute(expo, beforeEvent);
            else
                Result = new ErrorMessageResult((int)MessageLabel.ErrCommandExecution, new object[] { });

        }
    }
}
