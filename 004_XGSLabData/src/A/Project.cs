using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using XGSLabData.db;
using SPW = A.PR;
using DBF = A.RFX;
using System.Data.Entity;
using System.Threading;
using A;

namespace A
{
    public partial class Project
    {
        private string baseFilePath = VL.FN() + KFX.O(531);
        private string templateFilePath = VL.FN() + KFX.O(540);
        private string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + HFXData.CX;
        private string settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.RX;
        private string userFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + HFXData.UX;
        private string configFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.EX;
        private string sharedFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.VX;
        private string workingRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.CX;
        private string databasePath = "";
        private string projectName = "";
        private string projectFolder = "";
        private string workingFileName = "";
        private string workingFolder = "";
        private string auxiliaryPath = null;
        private string dataFile = "";
        private string outputFolder = "";
        private string documentFolder = "";
        private string drawingFolder = "";
        private string dataFolder = "";
        private bool isOpen = false;
        private Translator translator = null;

        public Project()
        {
            IDProject = 1;
            CreateFolders();
        }

        public Project(string fileName)
        {
            baseFilePath = VL.FN() + KFX.O(531); templateFilePath = VL.FN() + KFX.O(540);
            documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + HFXData.CX;
            settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.RX;
            userFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + HFXData.UX;
            configFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.EX;
            sharedFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.VX;

            workingRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.CX;


            databasePath = "";
            projectName = "";
            projectFolder = "";
            workingFileName = "";
            workingFolder = "";
            auxiliaryPath = null;
            dataFile = "";
            outputFolder = "";
            documentFolder = "";
            drawingFolder = "";
            dataFolder = "";
            isOpen = false;
            translator = null;
            WorkingDBChanged = false;
            Errors = new List<string>();

            // The return value of LoadProject is not checked. A failed load leaves the object
            // built, with the reason in Errors when the file was locked.
            bool loaded = LoadProject(fileName, false, true);
            IDProject = 1;
            CreateFolders();
        }

 

        public GsDataEntities ctx { get; set; }
        public int IDProject { get; set; }
        public bool IsOpen => isOpen;
        public string DocumentsFolder { get => documentsFolder; set => documentsFolder = value; }
        public string SettingsFolder { get => settingsFolder; set => settingsFolder = value; }
        public string ConfigFolder { get => configFolder; set => configFolder = value; }
        public string ProjectName => projectName;
        public string DatabasePath => databasePath;
        public string ProjectFolder => projectFolder;
        public string OutputFolder => outputFolder;
        public string DrawingFolder => drawingFolder;
        public string DataFolder => dataFolder;
        public string DataFile => dataFile;
        public Translator Translator { set => translator = value; }

        
        public string UserFilesFolder => userFilesFolder;
        public string BaseFilePath => baseFilePath;
        public string TemplateFilePath { get => templateFilePath; set => templateFilePath = value; }
        public string AuxiliaryPath => auxiliaryPath;

        public string SharedFolder => sharedFolder;

        public string WorkingDatabasePath => workingFolder + workingFileName;

        public string WorkingFolder => workingFolder;
       

        public string WorkingRoot => workingRoot;

      
        public string DocumentFolder => documentFolder;

        public bool WorkingDBChanged { get; set; } = false;

        public List<string> Errors { get; set; } = new List<string>();

        #region public Metthods
        public bool LoadProject(string fileName, bool replaceWorkingCopy, bool showMessages = true)
        {
            //make sure that file exists
            if (!File.Exists(fileName)) { if (showMessages) { string message = translator == null ? KFX.O(24) : translator.O(KFX.O(1)); VL.NN(message); } return false; }

            //file is already opened
            if (IsLocked(fileName) || isOpen)
            {
                string message = translator == null ? KFX.O(106) : translator.O(KFX.O(83)); if (showMessages) VL.AN(message);
                message = fileName + KFX.O(163) + message;
                Errors.Add(message);
                return false;
            }



            // The name must be set before the folders, because SetProjectFolders builds every
            // folder from projectName.
            SetProjectName(fileName);
            SetProjectFolders(fileName);




            // A working copy left next to this project means another session did not close
            // cleanly. It is overwritten only when the caller asks for that explicitly.
            if (File.Exists(WorkingDatabasePath))
            {
                if (replaceWorkingCopy)
                {
                    File.Delete(WorkingDatabasePath);
                }
                else
                {
                    if (showMessages)
                    {
                        string message = translator == null ? KFX.O(106) : translator.O(KFX.O(83));
                        VL.AN(message);
                    }

                    return false;
                }
            }
            // The working copy is expected to exist afterwards, because OpenProject checks
            // WorkingDatabasePath before it does anything.
            hr(showMessages);


            return true;
        }

        public bool OpenProject(bool showMessages = true)
        {
            if (!File.Exists(WorkingDatabasePath)) { string message = translator == null ? KFX.O(168) : translator.O(KFX.O(1)); if (showMessages) VL.NN(message); return false; }
            // If the flag says open but the lock file for the current project is gone, the flag is
            // treated as stale and cleared so the project can be reopened.
            if (isOpen) { if (!IsLocked("")) isOpen = false; }
            if (isOpen) { string message = translator == null ? KFX.O(106) : translator.O(KFX.O(83)); if (showMessages) VL.AN(message); return false; }

            // The lock is written before connecting, so other instances already see the project as
            // taken while the tables load.
            CreateLockFile();
            // Connect reports its own failures and leaves no context then, so a failed connection
            // or preload releases the lock and leaves the project closed.
            Connect(true);
            if (ctx == null) { DeleteLockFile(); return false; }
            isOpen = true;
            return true;
        }

        public bool CreateProject(string fileName)
        {
            SetProjectName(fileName);
            SetProjectFolders(fileName);
            // The template is copied only when the shared folder holds no file matching the
            // pattern, and the return value reports whether that copy happened.
            string[] files = Directory.GetFiles(sharedFolder, KFX.O(229)); if (files.Length == 0) File.Copy(templateFilePath, databasePath, true);
            return files.Length == 0;
        }

        public bool CloseProject(bool saveChanges, bool askUser = true)
        {
            // The connection is closed and the context dropped before anything else, because the
            // working file cannot be copied or deleted while the connection still holds it.
            if (ctx != null) { ctx?.Database.Connection.Close(); }
            ctx = null;
            bool result = false;

            // The lock is removed whatever the save choice is, so a failed commit or discard still
            // leaves the project free to open again.
            DeleteLockFile();
            // There are three paths. Without saving, the working copy is discarded. With saving
            // and no prompt, it is committed. Otherwise the user is asked through VL.O and the
            // answer picks commit or discard.
            if (!saveChanges) DiscardWorkingCopy(); else if (!askUser) CommitWorkingCopy(); else { string message = translator == null ? KFX.O(269) : translator.O(KFX.O(246)); if (VL.O(message, "")) CommitWorkingCopy(); else DiscardWorkingCopy(); }

            // ResetPaths clears the project paths, but workingFolder, dataFolder and dataFile keep
            // their values until the next SetProjectName or SetProjectFolders call.
            ResetPaths();
            isOpen = false;
            WorkingDBChanged = false;

            // result is never changed, so this method always returns false.
            return result;
        }

        public void DeleteFolder(string folder, bool showMessages = true)
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (Exception ex)
            {
                if (showMessages) VL.NN(ex.Message);
            }
        }

        public void SaveProjectAs(string fileName, bool showMessages = true)
        {
            try
            {
                if (!isOpen) throw new Exception(KFX.O(312));
                // The working copy, not the original, is written to the new file, so unsaved edits
                // go into the export.
                string workingPath = workingFolder + workingFileName; File.Copy(workingPath, fileName, true);

                //Export to other file
                string name = Path.GetFileNameWithoutExtension(fileName);

                string folder = Path.GetDirectoryName(fileName);
                // A companion folder is created beside the new file with the same base name,
                // copying the project folder layout. For example, saving to X\Site.ext gives the
                // folder X\Site.
                folder = Path.Combine(folder, name);
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                string targetDataFolder = folder + KFX.O(419) + HFXData.PX;
                if (!Directory.Exists(targetDataFolder)) Directory.CreateDirectory(targetDataFolder);

                string  targetDataFile = Path.Combine(targetDataFolder, name + KFX.O(422) +  HFXData.RN);
                // The data file is copied only if it exists, so a project without one still
                // exports without error.
                if (File.Exists(dataFile)) File.Copy(dataFile, targetDataFile, true);
            }
            catch (Exception ex)
            {
                if (showMessages) VL.NN(ex.Message);
            }

        }

        public void SaveProject(bool showMessages = true)
        {
            try
            {
                string workingPath = workingFolder + workingFileName;
                // The working copy overwrites the original file. The working copy stays in place
                // and the project stays open.
                File.Copy(workingPath, databasePath, true);
                WorkingDBChanged = false;
            }
            catch (Exception ex)
            {
                if (showMessages) VL.NN(ex.Message);
            }
        }
        private string AddSeparator(string path)
        {
            // Only the last character is checked, so an empty string throws here.
            string last = path.Substring(path.Length - 1, 1);
            if (last != KFX.O(419)) path = path + KFX.O(419); return path;
        }

        public void ClearWorkingFiles()
        {
            VLData.NN(workingFolder, KFX.O(425) + HFXData.CN);
        }

        public void ReleaseProject(string fileName)
        {
            try
            {
                string name = NameWithoutExtension(fileName);
                string folder = AddSeparator(Path.GetDirectoryName(fileName));
                // The working paths are rebuilt from the file name alone, so a stale lock and
                // working copy can be released without loading the project. Failures are recorded
                // in Errors rather than thrown.
                string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.CX + name + KFX.O(419);
                string tempFile = tempFolder + name + KFX.O(425) + HFXData.CN;
                string lockFile = folder + name + KFX.O(422) + HFXData.GX;

                DeleteFile(lockFile);
                if (File.Exists(tempFile)) File.Delete(tempFile);
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }
        }

        #endregion

        #region private methods

        public void Connect(bool showMessages = true)
        {
            try
            {
                // The connection always points at the working copy and never at the user's
                // original file.
                string connection = DBF.O(workingFolder + workingFileName);

                // Any earlier context is closed first, so reconnecting does not leave two
                // connections on the same file.
                if (ctx != null) { ctx?.Database.Connection.Close(); }
                ctx = null;
                ctx = new GsDataEntities(connection, false);

                LoadEntities();
            }
            catch (Exception ex)
            {
                if (showMessages) VL.O(ex);
                ctx?.Dispose(); ctx = null;
            }
        }

        /// <summary>
        /// Every table is loaded into the context up front, so later queries run against local
        /// data. Any failure here stops the loading at that table and rises to Connect.
        /// </summary>
        private void LoadEntities()
        {
            ctx.ProjectInfo.Load(); 
            ctx.ProjectVariable.Load();
            ctx.Type.Load();
            ctx.SoilParameter.Load();
            ctx.SoilLayerItems.Load();
            ctx.Background.Load();
            ctx.Conductors.Load();
            ctx.Connections.Load();
            ctx.GPRItems.Load();
            ctx.ZItems.Load();
            ctx.CadLayers.Load();
            ctx.CadEntities.Load();
            ctx.Shape3D.Load();
            ctx.ConductorSymbols.Load();
            ctx.TDTable.Load();
            ctx.ImportData.Load();
            ctx.LibMaterials.Load();
            ctx.LibSoils.Load();
            ctx.LibCables.Load();
            ctx.LibLines.Load();
            ctx.LibConductors.Load();
            ctx.LibTransformers2W.Load();
            ctx.LibTransformers3W.Load();
            ctx.LibSC.Load();
            ctx.LibMechanicalData.Load();
            ctx.LibCables.Load();
            ctx.LibLines.Load();
            ctx.LibTransformers2W.Load();
            ctx.LibTransformers3W.Load();
            ctx.NetsHybrid.Load();
            ctx.NetsHybridPorts.Load();
            ctx.NetsSource.Load();
            ctx.NetsSourcePorts.Load();
            ctx.NetsTransformer3W.Load();
            ctx.NetsTransformerPorts3W.Load();

            try
            {
                ctx.NetsBus.Load();
                ctx.NetsCable.Load();
                ctx.NetsCablePorts.Load();
                ctx.NetsCell.Load();
                ctx.NetsCellType.Load();
                ctx.NetsICS.Load();
                ctx.NetsICSPorts.Load();
                ctx.NetsIVS.Load();
                ctx.NetsIVSPorts.Load();
                ctx.NetsLine.Load();
                ctx.NetsLinePorts.Load();
                ctx.NetsLongImp.Load();
                ctx.NetsLongImpPorts.Load();
                ctx.NetsTransformer.Load();
                ctx.NetsTransformerPorts.Load();
                ctx.NetsTransImp.Load();
                ctx.NetsTransImpPorts.Load();
 
                
            }
            catch (Exception)
            {
                throw;
            }
            

        }


        /// <summary>
        /// The file name with its extension suffix removed. Both lower- and upper-case forms of both
        /// extensions are stripped.
        /// </summary>
        private static string NameWithoutExtension(string fileName)
        {
            return Path.GetFileName(fileName).Replace(KFX.O(422) + HFXData.CN, "").Replace(KFX.O(422) + HFXData.CN.ToUpper(), "").Replace(KFX.O(422) + HFXData.UN, "").Replace(KFX.O(422) + HFXData.UN.ToUpper(), "");
        }

        private void SetProjectName(string fileName)
        {
            databasePath = fileName;
            projectName = NameWithoutExtension(fileName);




            workingFileName = projectName + KFX.O(425) + HFXData.CN;
            auxiliaryPath = null;
        }

        private void CreateFolders()
        {
            if (!Directory.Exists(sharedFolder) && !String.IsNullOrEmpty(sharedFolder)) Directory.CreateDirectory(sharedFolder);
            if (!Directory.Exists(userFilesFolder) && !String.IsNullOrEmpty(userFilesFolder)) Directory.CreateDirectory(userFilesFolder);
            if (!Directory.Exists(workingFolder) && !String.IsNullOrEmpty(workingFolder)) Directory.CreateDirectory(workingFolder);
        }

        private void SetProjectFolders(string fileName)
        {
            projectFolder = AddSeparator(Path.GetDirectoryName(fileName));
            // The working folder is per project, under the application data folder, with trailing
            // spaces trimmed from the name. Two projects with the same name in different folders
            // share it.
            workingFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + HFXData.CX + projectName.TrimEnd() + KFX.O(419);
            // All output, document, drawing and data folders sit in a subfolder named after the
            // project, beside the database file.
            outputFolder = projectFolder + projectName + KFX.O(419) + HFXData.QX;
            documentFolder = projectFolder + projectName + KFX.O(419) + HFXData.IX;
            drawingFolder = projectFolder + projectName + KFX.O(419) + HFXData.BX;
            dataFolder = projectFolder + projectName + KFX.O(419) + HFXData.PX;
            dataFile = Path.Combine(dataFolder, projectName + KFX.O(422) + HFXData.RN);

            if (!Directory.Exists(workingFolder)) { Directory.CreateDirectory(workingFolder); }
            if (!Directory.Exists(documentFolder)) { Directory.CreateDirectory(documentFolder); }
            if (!Directory.Exists(outputFolder)) { Directory.CreateDirectory(outputFolder); }
            if (!Directory.Exists(drawingFolder)) { Directory.CreateDirectory(drawingFolder); }
            if (!Directory.Exists(dataFolder)) { Directory.CreateDirectory(dataFolder); }

        }



        private void ResetPaths()
        {
            databasePath = "";
            projectName = "";
            projectFolder = "";
            workingFileName = "";
            outputFolder = "";
            documentFolder = "";
            drawingFolder = "";
        }

        public bool IsChanged()
        {
            string workingPath = workingFolder + workingFileName;

            FileInfo original = new FileInfo(databasePath);
            FileInfo working = new FileInfo(workingPath);
            // Files of the same size are compared byte by byte, since an edit often keeps the
            // database's size. They are read with sharing, as the context may hold the working copy.
            return original.Length != working.Length || !ReadShared(databasePath).SequenceEqual(ReadShared(workingPath));

            byte[] ReadShared(string path)
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) using (MemoryStream copy = new MemoryStream()) { stream.CopyTo(copy); return copy.ToArray(); }
            }
        }

        private void DiscardWorkingCopy()
        {
            string workingPath = workingFolder + workingFileName;
            DeleteWorkingFile(workingPath);

            try
            {
                // The working folder is removed only when VLData.O returns 0 for it. Other files there
                // keep the folder alive.
                if (VLData.O(workingFolder) == 0f) { Directory.Delete(workingFolder, true); }
            }
            catch (Exception ex) { Errors.Add(ex.Message); }


        }

        private void DeleteWorkingFile(string fileName)
        {
            // Both the file and the working folder are skipped quietly when missing, so discarding
            // an already cleaned-up copy is not an error.
            try
            {
                if (File.Exists(fileName))
                {
                    try
                    {
                        // Waits half a second before deleting, which gives the just-closed
                        // connection time to let go of the file. Without it the delete can fail
                        // while the file is still held.
                        Thread.Sleep(500);
                        File.Delete(fileName);
                    }
                    catch (Exception ex)
                    {
                        // A failed delete is passed to VLData.NN with the file name, and it is
                        // rethrown only when that call returns false. The outer catch then turns
                        // it into an entry in Errors.
                        if (!VLData.NN(fileName)) throw ex;
                    }
                }
            }
            catch (Exception ex) { Errors.Add(ex.Message); }
        }

        private void CommitWorkingCopy()
        {
            string workingPath = workingFolder + workingFileName;
            // Copying happens only when both files exist. The working copy is discarded afterwards
            // whether or not the copy happened.
            if (File.Exists(databasePath) && File.Exists(workingPath))
            {
                File.Copy(workingPath, databasePath, true);
            }
            DiscardWorkingCopy();
        }

        /// <summary>
        /// Makes the working copy: the project database is copied into the working folder, where
        /// the context connects. A failed copy is recorded in Errors.
        /// </summary>
        private void hr(bool showMessages)
        {
            try
            {
                File.Copy(databasePath, WorkingDatabasePath, true);
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }
        }

        private void CreateLockFile()
        {
            try
            {
                string lockFile = projectFolder + projectName + KFX.O(422) + HFXData.GX;
                string dt; DateTime pT = DateTime.Now; dt = pT.ToString(KFX.O(487));
                string info = VLData.JN();
                // An existing lock file is never overwritten, so the first holder's timestamp and
                // info stay.
                if (!File.Exists(lockFile))
                {
                    SPW.O(lockFile, dt + KFX.O(528) + info);
                }
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }
        }




        private bool IsLocked(string fileName = "")
        {
            string lockFile;
            string name = NameWithoutExtension(fileName);
            // With no name given, the current project's lock is checked. Otherwise the lock sits
            // beside the given file, named after it with the extension removed, as CreateLockFile names it.
            if (fileName == "") lockFile = projectFolder + projectName + KFX.O(422) + HFXData.GX; else lockFile = AddSeparator(Path.GetDirectoryName(fileName)) + name + KFX.O(422) + HFXData.GX;
            return File.Exists(lockFile);
        }

        private void DeleteLockFile()
        {
            string lockFile = projectFolder + projectName + KFX.O(422) + HFXData.GX;
            if (File.Exists(lockFile))
                File.Delete(lockFile);
        }

        private void DeleteFile(string fileName)
        {
            if (File.Exists(fileName))
                File.Delete(fileName);
        }
        #endregion

        /// <summary>
        /// The temporary folder of the working copies (WorkingRoot; each open project's working
        /// folder is made in it), under the name the main window uses to clean it and show it.
        /// </summary>
        public string ZN => WorkingRoot;

        /// <summary>
        /// The database the main window's open upgrades in place as it builds its DatabaseUpgrader (new DatabaseUpgrader(QN),
        /// with no library migration): the project file itself (DatabasePath). The open runs after
        /// LoadProject, whose working copy (GN) is then checked and upgraded on its own.
        /// </summary>
        public string QN => DatabasePath;

        /// <summary>
        /// The database the main window checks after the upgrade (DatabaseUpgrader.O(GN, true): another user's
        /// change, the version handed to InitializeProject, the upgrade with the library migration,
        /// which reads and writes the same database) and that the import and the version change
        /// write to (the version change then saves the project, JN): the working copy the context
        /// connects to.
        /// </summary>
        public string GN => WorkingDatabasePath;

        /// <summary>The folder of the activity logs, one subfolder per day (the main window keeps only today's).</summary>
        public string AN
        {
            // The activity logs' folder is in no file.
            get { throw new NotSupportedException("Project.AN: the activity logs' folder is in no file."); }
        }

        /// <summary>The project's plan (ProjectInfoForm's plan button shows it).</summary>
        public object Plan
        {
            // What a project's plan is is in no file (no table or file holds one).
            get { throw new NotSupportedException("Project.Plan: what a project's plan is is in no file."); }
        }
        /// <summary>
        /// Saves the project's databases when they changed (the main window's closing passes
        /// whether the project or its working database changed): the working copy goes to the
        /// project file, as SaveProject does.
        /// </summary>
        public void SaveProjectDataBases(bool changed, bool showMessages = true)
        {
            if (changed)
            {
                SaveProject(showMessages);
            }
        }
        /// <summary>
        /// The folder of the saved result pictures (the gallery and the reports list its bitmaps, the
        /// chart viewer opens "name_1.jpg"/"name_2.jpg" in it); callers join names to it directly, as
        /// A/MainWindow.ResultsExport joins a result's type and index to OutputFolder for its pictures and CSV files.
        /// </summary>
        public string CN => OutputFolder;
        /// <summary>
        /// The project's drawing file (the CAD manager writes and opens its design there, the compiled
        /// save removes it): in the drawing folder, named after the project. Its extension is a plain
        /// working name (Eyeshot's own), as the folders' names are.
        /// </summary>
        public string RN => Path.Combine(DrawingFolder, ProjectName + ".eye");

        /// <summary>Marks the working copy changed or not (WorkingDBChanged), as the CAD import window does after a read.</summary>
        public void SetChanged(bool changed) => WorkingDBChanged = changed;
    }
}
