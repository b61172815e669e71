/*
 * Writes the project's post-processing results as one file per calculation, tab-separated or JSON
 * depending on FormatType, into a temporary folder that is handed to VL.XN with a zip path, and
 * reads such files back. Import runs in two passes over the same files. First, GetImportCalcs
 * (through AnalyseFiles) reads each file into ImportCalc entries to choose from. Then ImportCalcs
 * reads the chosen files again and calls their AN methods with ffh. Each file is first read as a
 * whole-calculation object and, if that fails, as an area object (maxRes) or a line object. The
 * WorkingFolder TEMP folder is shared: export without a target path and zip extraction both delete
 * and recreate it, and the inherited Messages list gathers per-file errors and the final summary.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using XGSLab.Classes.Calculation;
using XGSLab.Classes.Calculation.PostPro.NEW;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using System.IO;

namespace A
{
    /// <summary>
    /// Export/import des résultats de calcul (TSV/MF/EF/Shield):
    /// - Export en fichiers tsv ou json regroupés dans un zip
    /// - Import de fichiers zip, tsv ou json
    /// </summary>
    public class PostProcessManagement : YIN
    {
        /// <summary>
        /// Format des fichiers exportés
        /// </summary>
        public FileFormat FormatType { get; set; } = FileFormat.OLD;

        /// <summary>
        /// The files ExtractFiles takes (its doc: a zip, tsv or json file), as Path.GetExtension gives
        /// them lower-cased.
        /// </summary>
        private static readonly string[] ALLOWED_EXTENSION = { ".zip", ".tsv", ".json" };
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="owner">Propriétaire</param>
        public PostProcessManagement(IApplication owner) : base(owner) { }
        #endregion

        #region Public Fonctionss
        /// <summary>
        /// Méthode export tous les résultats en fichier zip récap
        /// </summary>
        /// <param name="maxRes">Résultats max (ac) ou lignes (lc)</param>
        /// <param name="typRes">Type de résultat</param>
        /// <param name="noTimeStamp">Pas d'horodatage dans les noms de fichiers</param>
        /// <param name="saveFile">Chemin du zip à créer</param>
        public void ExportResults(bool maxRes, EnumPPRes typRes, bool noTimeStamp = false, string saveFile = "")
        {
            // Names of the calculations to export. For max results (ac), only stored calcs whose
            // TypeAc equals the integer value of typRes are taken. For line results (lc), every
            // stored line calc is taken whatever typRes is. The Shield case below does not use
            // this list.
            List<string> calcNames = new List<string>();
            if (maxRes)
            {
                calcNames.AddRange(ffh.Project.ctx.PpvAc.Where((PpvAc calc) => calc.TypeAc == (int)typRes).Select((PpvAc calc) => calc.Name)
                        .ToList());
            }
            else
            {
                calcNames.AddRange(ffh.Project.ctx.PpvLc.Select((PpvLc calc) => calc.Name).ToList());
            }
            // Default temporary folder. It is the same TEMP folder that ExtractFiles fills, so an
            // export without saveFile deletes any files extracted there earlier.
            string tempDir = Path.Combine(ffh.Project.WorkingFolder, "TEMP");
            // When a target zip is given, a uniquely named temporary folder is built beside it
            // rather than in the project folder.
            if( !string.IsNullOrEmpty(saveFile))
                tempDir = Path.Combine(Path.GetDirectoryName(saveFile), "TEMP_" + Path.GetRandomFileName());

            // Deleting earlier content first means the folder passed to VL.XN holds only files
            // written by this call. The second check then always finds the folder missing and
            // recreates it.
            if (Directory.Exists(tempDir))
                Directory.Delete(tempDir, true);
            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);
            // The extension follows FormatType so that it matches the writer chosen for each file
            // below (FV.O for OLD, FV.AN otherwise).
            string extension = (FormatType == FileFormat.OLD) ? ".tsv" : ".json";
            // The same prefix goes on every file and on the zip name: two-digit year, month and
            // day, an underscore, then 24-hour hours, minutes and seconds and a trailing
            // underscore. With noTimeStamp it is empty, so a second export produces the same
            // names.
            string prefix = (noTimeStamp) ? "" : (DateTime.Now.ToString("yyMMdd_HHmmss") + "_");
            // Filled from the first calc that is written and used only in the zip name. It stays
            // empty when nothing is written, for example with no stored calcs, or with EF_Dyna or
            // kA, which have no case in the switch. That gives a zip named "PostProAc_.zip"
            // without a time stamp.
            string calcType = "";
            switch (typRes)
            {
                case EnumPPRes.TSV:
                    {
                        // The TSV, MF and EF cases run the same steps with their own CalcInfos
                        // class: build it from the name and maxRes, call O with ffh and typRes,
                        // then write one file.
                        foreach (string calcName in calcNames)
                        {
                            CalcInfosTSV calcInfos = new CalcInfosTSV(calcName, maxRes);
                            // O is called before CalcTyp and Name are read, and the file name
                            // takes both from the object, not from calcNames.
                            calcInfos.O(ffh, typRes);
                            CalcInfosBase calcBase = calcInfos;

                            if (string.IsNullOrEmpty(calcType))
                                calcType = calcBase.CalcTyp.ToString();

                            // Example: no time stamp, a calc whose CalcTyp is TSV and whose Name
                            // is "Earth1", FormatType OLD gives "TSV_Earth1.tsv" inside tempDir.
                            string filePath = Path.Combine(tempDir , prefix + calcBase.CalcTyp + "_" + calcBase.Name + extension);
                            if (FormatType == FileFormat.OLD)
                                FV.O(filePath, calcInfos);
                            else
                                FV.AN(filePath, calcInfos);
                        }
                        break;
                    }
                case EnumPPRes.MF:
                    {
                        foreach (string calcName in calcNames)
                        {
                            CalcInfosMF calcInfos = new CalcInfosMF(calcName, maxRes);
                            calcInfos.O(ffh, typRes);
                            CalcInfosBase calcBase = calcInfos;

                            if (string.IsNullOrEmpty(calcType))
                                calcType = calcBase.CalcTyp.ToString();

                            string filePath = Path.Combine(tempDir , prefix + calcBase.CalcTyp + "_" + calcBase.Name + extension);
                            if (FormatType == FileFormat.OLD)
                                FV.O(filePath, calcInfos);
                            else
                                FV.AN(filePath, calcInfos);
                        }
                        break;
                    }
                case EnumPPRes.EF:
                    {
                        foreach (string calcName in calcNames)
                        {
                            CalcInfosEF calcInfos = new CalcInfosEF(calcName, maxRes);
                            calcInfos.O(ffh, typRes);
                            CalcInfosBase calcBase = calcInfos;

                            if (string.IsNullOrEmpty(calcType))
                                calcType = calcBase.CalcTyp.ToString();

                            string filePath = Path.Combine(tempDir , prefix + calcBase.CalcTyp + "_" + calcBase.Name + extension);
                            if (FormatType == FileFormat.OLD)
                                FV.O(filePath, calcInfos);
                            else
                                FV.AN(filePath, calcInfos);
                        }
                        break;
                    }
                case EnumPPRes.Shield:
                    {
                        // Shield writes exactly one object whatever calcNames holds, built from
                        // YB.O with the arguments as they stand.
                        CalcInfosShield calcShield = new CalcInfosShield(YB.O(ffh, HFX.IL, 4));
                        calcShield.O(ffh, typRes);
                        CalcInfosBase calcBase = calcShield;

                        if (string.IsNullOrEmpty(calcType))
                            calcType = calcBase.CalcTyp.ToString();

                        string filePath = Path.Combine(tempDir , prefix + calcBase.CalcTyp + "_" + calcBase.Name + extension);
                        if (FormatType == FileFormat.OLD)
                            FV.O(filePath, calcShield);
                        else
                            FV.AN(filePath, calcShield);
                        break;
                    }
            }
            // Example: maxRes true, no time stamp and calcType "MF" give "PostProAc_MF.zip" in the
            // project's WorkingFolder. A non-empty saveFile replaces this whole path, name
            // included.
            string zipPrefix = maxRes ? "PostProAc_" : "PostProLc_";
            string zipName = prefix + zipPrefix + calcType + ".zip";
            string zipPath = Path.Combine(ffh.Project.WorkingFolder, zipName);
            if (!string.IsNullOrEmpty(saveFile))
                zipPath = saveFile;

            // The temporary folder is deleted only after VL.XN has returned.
            VL.XN(tempDir, zipPath);
            // Cleanup
            if (Directory.Exists(tempDir))
                Directory.Delete(tempDir, true);
        }

        /// <summary>
        /// Extraire les fichiers zip ou json
        /// </summary>
        /// <param name="filePath">Fichier zip, tsv ou json</param>
        /// <returns>Liste des fichiers de résultats</returns>
        public List<string> ExtractFiles(string filePath)
        {
            // Stays null for unsupported extensions. That null reaches AnalyseFiles through
            // GetImportCalcs, where the loop throws inside its try and the caller gets an empty
            // list.
            List<string> Col = null;
            // Lower-casing lets ".ZIP" or ".Json" match ALLOWED_EXTENSION.
            string ext = Path.GetExtension(filePath).ToLower();

            if (!ALLOWED_EXTENSION.Contains(ext))
                return null;

            // The search pattern comes from FormatType, not from the archive. A zip of JSON files
            // read while FormatType is OLD therefore yields an empty list.
            string pattern = (FormatType == FileFormat.OLD) ? "*.tsv" : "*.json";

            if (ext == ".zip")
            {
                // Extraction du zip dans le dossier TEMP
                string tempDirX = Path.Combine(ffh.Project.WorkingFolder, "TEMP");
                // ZipFile.ExtractToDirectory throws when a target file already exists, so TEMP is
                // emptied first. This lets the same zip be extracted twice, and it removes
                // anything an export left there.
                if (Directory.Exists(tempDirX))
                    Directory.Delete(tempDirX, true);
                if (!Directory.Exists(tempDirX))
                {
                    DirectoryInfo dirX = Directory.CreateDirectory(tempDirX);
                }
                ZipFile.ExtractToDirectory(filePath, tempDirX);

                // GetFiles looks only at the top level of TEMP, so files stored in subfolders of
                // the zip are not listed. The returned paths stay valid until the next extraction
                // or default-folder export clears TEMP.
                Col = Directory.GetFiles(tempDirX, pattern).ToList();
                // Il y en a plusieurs
            }
            else
            {
                // C'est un seul fichier
                Col = new List<string> { filePath };
            }
            return Col;
        }

        /// <summary>
        /// Importe les résultats d'un fichier après choix des calculs par l'utilisateur
        /// </summary>
        /// <param name="filePath">Fichier à importer</param>
        /// <param name="maxRes">Résultats max (ac) ou lignes (lc)</param>
        /// <param name="typRes">Type de résultat</param>
        /// <param name="errorMessage">Message d'erreur</param>
        /// <returns>Vrai si l'import a réussi</returns>
        public bool ImportCalcFile(string filePath, bool maxRes, EnumPPRes typRes, out string errorMessage)
        {
            errorMessage = "";
            // A missing file is reported with the translated ULK.tbp text before anything is
            // extracted or cleared.
            if (!File.Exists(filePath))
            {
                errorMessage = ffh.Lang.O(ULK.tbp);
                return false;
            }


            // Messages is cleared so that it holds only this import's entries. GetImportCalcs
            // clears it again before analysing.
            Messages.Clear();
            // Shield and EF_Dyna skip the selection dialog, and every found entry is marked for
            // import.
            bool importAll = EnumPPRes.Shield == typRes || EnumPPRes.EF_Dyna == typRes;
            List<ImportCalc> importCalcs = GetImportCalcs(filePath, maxRes, typRes, out errorMessage);
            // The count is zero when no file could be analysed, or when AnalyseFiles threw (for
            // example on an unsupported extension). The errorMessage set by GetImportCalcs is
            // kept.
            if (importCalcs.Count == 0)
            {
                return false;
            }
            if (importAll)
            {
                importCalcs.ForEach(delegate (ImportCalc calc)
                {
                    calc.Import = true;
                });
            }
            else
            {
                // The dialog receives the list through VN. ImportCalcs reads only the entries
                // whose Import flag is true once the dialog closes. Any result other than OK ends
                // here without importing anything.
                FrmImportCalcDetail frmImportCalcDetail = new FrmImportCalcDetail(ffh);
                frmImportCalcDetail.VN(importCalcs);
                if (frmImportCalcDetail.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            // The same ImportCalc objects go on, so the flags set above or in the dialog decide
            // which files are read a second time.
            return ImportCalcs(importCalcs, maxRes, typRes, out errorMessage);
        }

        /// <summary>
        /// Analyse les calculs contenus dans un fichier
        /// </summary>
        /// <param name="filePath">Fichier à analyser</param>
        /// <param name="maxRes">Résultats max (ac) ou lignes (lc)</param>
        /// <param name="typRes">Type de résultat</param>
        /// <param name="errorMessage">Message d'erreur</param>
        /// <returns>Calculs trouvés</returns>
        public List<ImportCalc> GetImportCalcs(string filePath, bool maxRes, EnumPPRes typRes, out string errorMessage)
        {
            errorMessage = "";
            // Unlike the other failure paths, a missing file returns null rather than a list.
            if (!File.Exists(filePath))
            {
                errorMessage = ffh.Lang.O(ULK.tbp);
                return null;
            }
            // For a zip this replaces the contents of TEMP. For a single tsv or json file, that
            // path alone is analysed.
            List<string> list = ExtractFiles(filePath);
            Messages.Clear();
            // The boolean result is not used. A failed analysis shows only through errorMessage
            // and a shorter list. resCols is always assigned, so the list is never null here.
            bool analysed = AnalyseFiles(list, maxRes, typRes, out List<ImportCalc> importCalcs, out errorMessage);
            return importCalcs;
        }

        /// <summary>
        ///  Get informations of calcs .
        /// </summary>
        /// <param name="paths">List of paths</param>
        /// <param name="maxRes">Max results (ac) or lines (lc)</param>
        /// <param name="typRes">Result type</param>
        /// <param name="resCols">Found calcs</param>
        /// <param name="ErrorMessage">Error message</param>
        /// <returns>True if all files have been read</returns>
        public bool AnalyseFiles(List<string> paths, bool maxRes, EnumPPRes typRes, out List<ImportCalc> resCols, out string ErrorMessage)
        {
            ErrorMessage = "";
            // The list is created before the try, so even after an exception the caller gets the
            // entries added up to that point.
            resCols = new List<ImportCalc>();

            // Overwritten by every read attempt. After the loop it holds the result of the last
            // attempt on the last file, and that alone decides the return value and the ULK.tbn
            // message. Example: of three files, if only the last fails on every read, the method
            // returns false but two entries are in resCols.
            bool res = true;
            bool calcDateAreNew = false;
            try
            {
                // The project's last saved calculation time, which each file's time is compared
                // with. If LastCalcSaved has no value, .Value throws, and the catch returns false
                // with an empty list.
                var calcDate = YB.krv(ffh).LastCalcSaved.Value;

                foreach (string path in paths)
                {
                    // The file's last write time is carried into the entry next to the path.
                    var fileDate = File.GetLastWriteTime(path);
                    // Inside this switch, both break and continue move on to the next path,
                    // because the loop body has nothing after the switch.
                    switch (typRes)
                    {
                        case EnumPPRes.TSV:
                            {
                                // The first attempt reads the file as a whole-calculation object
                                // with showException false. A failure here leaves ErrorMessage
                                // empty and adds no message.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosTSV calcName, out ErrorMessage, false);
                                if (!string.IsNullOrEmpty(ErrorMessage))
                                    Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                if (res)
                                {
                                    // True only when the calc holds at least one value and its
                                    // time is within one second of calcDate. Example: a file
                                    // calculated 0.4 s after the saved time with ten values gives
                                    // true, and an empty value set gives false.
                                    calcDateAreNew = calcName.Val.Any() && IsSameCalcTime(calcDate, calcName.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(calcName.Name, calcDateAreNew, path, fileDate));
                                    break;
                                }
                                // Fallback when the whole-calc read failed: a line object when
                                // maxRes is false, an area object otherwise.
                                if (!maxRes)
                                {
                                    // With five arguments, C# picks the overload without
                                    // showException, because a candidate that needs no omitted
                                    // optional parameter is preferred. That overload fills
                                    // ErrorMessage on any failure, so a message is always added.
                                    res = ReadCalc(path, maxRes, typRes, out TSVLineCalcInfos calcInfosLine, out ErrorMessage);
                                    if (!string.IsNullOrEmpty(ErrorMessage))
                                        Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                    if (res)
                                    {
                                        calcDateAreNew = calcInfosLine.moV2D.Any() && IsSameCalcTime(calcDate, calcInfosLine.CalculationTime);
                                        // Creation tuple for result of analyse of file
                                        resCols.Add(new ImportCalc(HFX.SL, calcDateAreNew, path, fileDate));

                                    }
                                    break;
                                }
                                else
                                {
                                    res = ReadCalc(path, maxRes, typRes, out TSVAreaCalcInfos calcInfosArea, out ErrorMessage);
                                    if (!string.IsNullOrEmpty(ErrorMessage))
                                        Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                    if (res)
                                    {
                                        calcDateAreNew = calcInfosArea.moV3D.Any() && IsSameCalcTime(calcDate, calcInfosArea.CalculationTime);
                                        // Creation tuple for result of analyse of file
                                        resCols.Add(new ImportCalc(HFX.SL, calcDateAreNew, path, fileDate));
                                        break;
                                    }
                                }
                                // Reached only when the area read failed; the path gets no entry.
                                continue;
                            }
                        case EnumPPRes.MF:
                            {
                                // MF repeats the TSV steps with MF classes. The fallback tests
                                // moB2D or moM3D for values.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosMF calcName, out ErrorMessage, false);
                                if (!string.IsNullOrEmpty(ErrorMessage))
                                    Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                if (res)
                                {
                                    calcDateAreNew = calcName.Val.Any() && IsSameCalcTime(calcDate, calcName.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(calcName.Name, calcDateAreNew, path, fileDate));
                                    break;
                                }
                                if (!maxRes)
                                {
                                    res = ReadCalc(path, maxRes, typRes, out MFLineCalcInfos calcInfosLine, out ErrorMessage);
                                    if (!string.IsNullOrEmpty(ErrorMessage))
                                        Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                    calcDateAreNew = calcInfosLine.moB2D.Any() && IsSameCalcTime(calcDate, calcInfosLine.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(HFX.SL, calcDateAreNew, path, fileDate));
                                }
                                else
                                {
                                    res = ReadCalc(path, maxRes, typRes, out MFAreaCalcInfos calcInfosArea, out ErrorMessage);
                                    if (!string.IsNullOrEmpty(ErrorMessage))
                                        Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                    calcDateAreNew = calcInfosArea.moM3D.Any() && IsSameCalcTime(calcDate, calcInfosArea.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(HFX.SL, calcDateAreNew, path, fileDate));
                                }
                                continue;
                            }
                        case EnumPPRes.EF:
                            {
                                // EF repeats the same steps with EF classes. The fallback tests
                                // moE2D or moE3D for values.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosEF calcName, out ErrorMessage, false);
                                if (!string.IsNullOrEmpty(ErrorMessage))
                                    Messages.Add(MessageEntry.NN(ErrorMessage, ""));

                                if (res)
                                {
                                    calcDateAreNew = calcName.Val.Any() && IsSameCalcTime(calcDate, calcName.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(calcName.Name, calcDateAreNew, path, fileDate));
                                    break;
                                }
                                if (!maxRes)
                                {
                                    res = ReadCalc(path, maxRes, typRes, out EFLineCalcInfos calcInfosLine, out ErrorMessage);
                                    if (!string.IsNullOrEmpty(ErrorMessage))
                                        Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                    calcDateAreNew = calcInfosLine.moE2D.Any() && IsSameCalcTime(calcDate, calcInfosLine.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(HFX.SL, calcDateAreNew, path, fileDate));
                                }
                                else
                                {
                                    res = ReadCalc(path, maxRes, typRes, out EFAreaCalcInfos calcInfosArea, out ErrorMessage);
                                    if (!string.IsNullOrEmpty(ErrorMessage))
                                        Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                    calcDateAreNew = calcInfosArea.moE3D.Any() && IsSameCalcTime(calcDate, calcInfosArea.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(HFX.SL, calcDateAreNew, path, fileDate));
                                }
                                continue;
                            }
                        case EnumPPRes.Shield:
                            {
                                // Shield has no maxRes branch. The fallback is always the area
                                // object, and its entry is named "SHIELD".
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosShield calcName, out ErrorMessage, false);
                                if (!string.IsNullOrEmpty(ErrorMessage))
                                    Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                if (res)
                                {
                                    calcDateAreNew = calcName.H0.Any() && IsSameCalcTime(calcDate, calcName.CalculationTime);
                                    // Creation tuple for result of analyse of file
                                    resCols.Add(new ImportCalc(calcName.Name, calcDateAreNew, path, fileDate));
                                    break;
                                }


                                res = ReadCalc(path, maxRes, typRes, out ShieldAreaCalcInfos calcInfosArea, out ErrorMessage);
                                if (!string.IsNullOrEmpty(ErrorMessage))
                                    Messages.Add(MessageEntry.NN(ErrorMessage, ""));
                                calcDateAreNew = calcInfosArea.mofH0.Any() && IsSameCalcTime(calcDate, calcInfosArea.CalculationTime);
                                // Creation tuple for result of analyse of file
                                resCols.Add(new ImportCalc("SHIELD", calcDateAreNew, path, fileDate));

                                continue;
                            }
                        // EF_Dyna reads nothing and adds no entry, and res keeps its value from
                        // the previous file (true at the start).
                        case EnumPPRes.EF_Dyna:
                            {
                                break;
                            }
                    }
                }

                // On aurait un false si le fichier ne permettait pas un retour à cause d'une mauvaise lecture
                if (res == false)
                    ErrorMessage = ffh.Lang.O(ULK.tbn);
                // With an EF_Dyna type or an empty path list, no read happens, so the result stays
                // true.
                return res;
            }
            catch (Exception)
            {
                // ErrorMessage keeps whatever the last read set before the exception.
                return false;
            }
        }


        /// <summary>
        /// Importe les calculs sélectionnés
        /// </summary>
        /// <param name="cols">Calculs à importer</param>
        /// <param name="maxRes">Résultats max (ac) ou lignes (lc)</param>
        /// <param name="typRes">Type de résultat</param>
        /// <param name="errorMessage">Message d'erreur</param>
        /// <returns>Vrai si l'import a réussi</returns>
        public bool ImportCalcs(List<ImportCalc> cols, bool maxRes, EnumPPRes typRes, out string errorMessage)
        {
            errorMessage = "";
            // Holds the name returned by an area object's AN, used both for removal and for the
            // summary.
            string name = "";
            // Names announced in the closing summary. Only calcs whose time differs from the
            // project's saved time are added.
            List<string> list = new List<string>();
            bool res = true;
            // Overwritten by each successfully read file. After the loop it reflects only the last
            // one, and with nothing read it stays true.
            bool AtLeastOneCalcIsValid = true;
            try
            {

                // Same saved calculation time as in AnalyseFiles. A missing value throws into the
                // catch, which returns false.
                var calcDate = YB.krv(ffh).LastCalcSaved.Value;
                // Only entries flagged Import are read, in list order.
                foreach (string path in cols.Where((ImportCalc calc) => calc.Import).Select((ImportCalc calc) => calc.FilePath))
                {
                    // Inside each case, break moves on to the next file. A return false ends the
                    // whole import, so later files are not read, while AN calls and removals done
                    // for earlier files remain.
                    switch (typRes)
                    {
                        case EnumPPRes.TSV:
                            {
                                // This first attempt is the only place that passes HFX.OF as the
                                // second argument to MessageEntry.NN.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosTSV calcName, out errorMessage, false);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, HFX.OF));
                                }
                                if (res)
                                {
                                    // True when the type stored in the file matches the requested
                                    // result type.
                                    AtLeastOneCalcIsValid = calcName.CalcTyp == EnumPPRes.TSV;
                                    // AN is called before the time check, so it runs also for
                                    // calcs whose time matches the saved one.
                                    calcName.AN(ffh);
                                    // A time within one second of the saved one ends work on this
                                    // file: the calc is neither listed nor removed.
                                    if (IsSameCalcTime(calcDate, calcName.CalculationTime))
                                        break;
                                    list.Add(calcName.Name);
                                    if (maxRes)
                                    {
                                        // Entries are removed by calc name, and the bool result is
                                        // not used.
                                        bool removed = ffh.PostPro.ResMultiAcTSV.Remove(calcName.Name); // Remove for keeping real cylic at different times
                                    }
                                    else
                                    {
                                        // A line calc from another time replaces FD_LC_TSV with a
                                        // new instance and then stops the import with the
                                        // translated ULK.tbd text and false.
                                        ffh.PostPro.FD_LC_TSV = new FD_LC_TSV(); // For Line Calc we had to remove old one
                                        errorMessage = ffh.Lang.O(ULK.tbd);
                                        return false;
                                    }
                                    break;
                                }

                                if (maxRes)
                                {
                                    // Area fallback for max results, read with the overload that
                                    // always fills errorMessage on failure.
                                    res = ReadCalc(path, maxRes, typRes, out TSVAreaCalcInfos calcName2, out errorMessage);
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        Messages.Add(MessageEntry.NN(errorMessage, ""));
                                    }

                                    if (res)
                                    {
                                        AtLeastOneCalcIsValid = calcName2.CalcTyp == EnumPPRes.TSV;
                                        // The name returned by AN, not a name read from the file,
                                        // is the key removed below and the name shown in the
                                        // summary.
                                        name = calcName2.AN(ffh);
                                        if (IsSameCalcTime(calcDate, calcName2.CalculationTime))
                                            break;
                                        bool removed = ffh.PostPro.ResMultiAcTSV.Remove(name);
                                        list.Add(name);
                                        break;
                                    }

                                    // A failed area read stops the import, discarding this
                                    // overload's exception message in favour of the translated
                                    // ULK.tbn text.
                                    errorMessage = ffh.Lang.O(ULK.tbn);
                                    return false;
                                }

                                // Line fallback. A matching time moves on to the next file. Any
                                // other time resets FD_LC_TSV and stops the import, as above.
                                res = ReadCalc(path, maxRes, typRes, out TSVLineCalcInfos calcName3, out errorMessage);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, ""));
                                }
                                if (res)
                                {
                                    AtLeastOneCalcIsValid = calcName3.CalcTyp == EnumPPRes.TSV;
                                    calcName3.AN(ffh, 0d, 0d);
                                    if (IsSameCalcTime(calcDate, calcName3.CalculationTime))
                                        break;
                                    ffh.PostPro.FD_LC_TSV = new FD_LC_TSV(); // For Line Calc we had to remove old one
                                    errorMessage = ffh.Lang.O(ULK.tbd);
                                    return false;
                                }
                                errorMessage = ffh.Lang.O(ULK.tbn);
                                return false;
                            }

                        case EnumPPRes.MF:
                            {
                                // MF runs the same steps as TSV, using ResMultiAcMF and FD_LC_MF.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosMF calcName4, out errorMessage, false);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, ""));
                                }
                                if (res)
                                {
                                    AtLeastOneCalcIsValid = calcName4.CalcTyp == EnumPPRes.MF;
                                    calcName4.AN(ffh);
                                    if (IsSameCalcTime(calcDate, calcName4.CalculationTime))
                                        break;
                                    list.Add(calcName4.Name);
                                    if (maxRes)
                                    {
                                        bool removed = ffh.PostPro.ResMultiAcMF.Remove(calcName4.Name); // Remove for keeping real cylic at different times
                                    }
                                    else
                                    {
                                        ffh.PostPro.FD_LC_MF = new FD_LC_MF(); // For Line Calc we had to remove old one
                                        errorMessage = ffh.Lang.O(ULK.tbd);
                                        return false;
                                    }
                                    break;
                                }
                                if (maxRes) {
                                    res = ReadCalc(path, maxRes, typRes, out MFAreaCalcInfos calcName5, out errorMessage);
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        Messages.Add(MessageEntry.NN(errorMessage, ""));
                                    }

                                    if (res)
                                    {
                                        AtLeastOneCalcIsValid = calcName5.CalcTyp == EnumPPRes.MF;
                                        name = calcName5.AN(ffh);
                                        if (IsSameCalcTime(calcDate, calcName5.CalculationTime))
                                            break;
                                        bool removed = ffh.PostPro.ResMultiAcMF.Remove(name);
                                        list.Add(name);
                                        break;
                                    }
                                    
                                    errorMessage = ffh.Lang.O(ULK.tbn);
                                    return false;
                                }
                                res = ReadCalc(path, maxRes, typRes, out MFLineCalcInfos calcName6, out errorMessage);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, ""));
                                }
                                if (res)
                                {
                                    AtLeastOneCalcIsValid = calcName6.CalcTyp == EnumPPRes.MF;
                                    calcName6.AN(ffh, 0d, 0d);
                                    if (IsSameCalcTime(calcDate, calcName6.CalculationTime))
                                        break;
                                    ffh.PostPro.FD_LC_MF = new FD_LC_MF(); // For Line Calc we had to remove old one
                                    errorMessage = ffh.Lang.O(ULK.tbd);
                                    return false;
                                }
                                errorMessage = ffh.Lang.O(ULK.tbn);
                                return false;
                            }
                        case EnumPPRes.EF:
                            {
                                // EF runs the same steps, except that the area AN also receives
                                // the file path and its success path ends at the break after this
                                // branch.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosEF calcName7, out errorMessage, false);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, ""));
                                }
                                if (res)
                                {
                                    AtLeastOneCalcIsValid = calcName7.CalcTyp == EnumPPRes.EF;
                                    calcName7.AN(ffh);
                                    if (IsSameCalcTime(calcDate, calcName7.CalculationTime))
                                        break;
                                    list.Add(calcName7.Name);
                                    if (maxRes)
                                    {
                                        bool removed = ffh.PostPro.ResMultiAcEF.Remove(calcName7.Name); // Remove for keeping real cylic at different times
                                    }
                                    else
                                    {
                                        ffh.PostPro.FD_LC_EF = new FD_LC_EF(); // For Line Calc we had to remove old one
                                        errorMessage = ffh.Lang.O(ULK.tbd);
                                        return false;
                                    }
                                    break;
                                }
                                if (maxRes) {
                                    res = ReadCalc(path, maxRes, typRes, out EFAreaCalcInfos calcName8, out errorMessage);
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        Messages.Add(MessageEntry.NN(errorMessage, ""));
                                    }


                                    if (res)
                                    {
                                        AtLeastOneCalcIsValid = calcName8.CalcTyp == EnumPPRes.EF;
                                        name = calcName8.AN(ffh, path);
                                        if (IsSameCalcTime(calcDate, calcName8.CalculationTime))
                                            break;
                                        bool removed = ffh.PostPro.ResMultiAcEF.Remove(name);
                                        list.Add(name);
                                    }
                                    else {
                                        errorMessage = ffh.Lang.O(ULK.tbn);
                                        return false;
                                    }
                                }
                                else { 
                                    res = ReadCalc(path, maxRes, typRes, out EFLineCalcInfos calcName9, out errorMessage);
                                    if (!string.IsNullOrEmpty(errorMessage))
                                    {
                                        Messages.Add(MessageEntry.NN(errorMessage, ""));
                                    }
                                    if (res)
                                    {
                                        AtLeastOneCalcIsValid = calcName9.CalcTyp == EnumPPRes.EF;
                                        calcName9.AN(ffh, 0d, 0d);
                                        if (IsSameCalcTime(calcDate, calcName9.CalculationTime))
                                            break;
                                        ffh.PostPro.FD_LC_EF = new FD_LC_EF(); // For Line Calc we had to remove old one
                                        errorMessage = ffh.Lang.O(ULK.tbd);
                                        return false;
                                    }
                                    errorMessage = ffh.Lang.O(ULK.tbn);
                                    return false;
                                }
                                break;
                            }
                        case EnumPPRes.Shield:
                            {
                                // Shield through the whole-calc object continues only when the
                                // time matches. AN is called after that check, unlike the other
                                // types.
                                res = ReadCalc(path, maxRes, typRes, out CalcInfosShield calcName10, out errorMessage, false);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, ""));
                                }
                                if (res)
                                {
                                    if (calcName10 == null || !IsSameCalcTime(calcDate, calcName10.CalculationTime))
                                    {
                                        errorMessage = ffh.Lang.O(ULK.tbd);
                                        return false;
                                    }
                                    calcName10.AN(ffh);
                                    break;
                                }

                                // Shield area fallback. Here AN is called first, and a differing
                                // time then stops the import with ULK.tbd.
                                res = ReadCalc(path, maxRes, typRes, out ShieldAreaCalcInfos calcInfosArea, out errorMessage);
                                if (!string.IsNullOrEmpty(errorMessage))
                                {
                                    Messages.Add(MessageEntry.NN(errorMessage, ""));
                                }

                                if (res)
                                {
                                    AtLeastOneCalcIsValid = calcInfosArea.CalcTyp == EnumPPRes.Shield;
                                    calcInfosArea.AN(ffh, 0d, 0d);
                                    if (calcInfosArea != null && IsSameCalcTime(calcDate, calcInfosArea.CalculationTime))
                                        break;
                                    errorMessage = ffh.Lang.O(ULK.tbd);
                                    return false;
                                }
                                errorMessage = ffh.Lang.O(ULK.tbn);
                                return false;
                            }

                        // EF_Dyna reads nothing, and res keeps its earlier value.
                        case EnumPPRes.EF_Dyna:
                            {
                                break;
                            }
                    }

                }
                // The ULK.tbw text is reported when the last successfully read file held a
                // different calc type than typRes.
                if (!AtLeastOneCalcIsValid)
                {
                    errorMessage = ffh.Lang.O(ULK.tbw);
                    return false;
                }
                if (!res)
                {
                    errorMessage = ffh.Lang.O(ULK.tbn);
                }


                // The summary starts from the ULK.tbq (ac) or ULK.tbj (lc) value, followed by the
                // names.
                string newCalcSummary = maxRes ? ULK.tbq : ULK.tbj;
                // No summary is added when every imported calc had the saved time, because list is
                // then empty.
                if (list.Any())
                {
                    list.ForEach(delegate (string calcName)
                    {
                        newCalcSummary = newCalcSummary + calcName + ", ";
                    });
                    // Cuts the trailing ", " added after the last name. The list is non-empty
                    // here, so the string is at least two characters long. Example: names "A" and
                    // "B" give the start text, then "A, B", a space and the translated ULK.tbd
                    // text.
                    newCalcSummary = newCalcSummary.Substring(0, newCalcSummary.Length - 2);
                    newCalcSummary = newCalcSummary + " " + ffh.Lang.O(ULK.tbd);
                    Messages.Add(MessageEntry.AN(newCalcSummary, HFX.HF));
                }
                return res;
            }
            catch (Exception)
            {
                // Any exception gives false. Imports and removals done for earlier files are kept.
                return false;
            }
        }

        #endregion

        #region Offres

        /// <summary>
        /// Format d'un fichier de calcul d'après son extension
        /// </summary>
        /// <param name="filePath">Fichier de calcul</param>
        /// <returns>Format du fichier</returns>
        public static FileFormat GetFileFormat(string filePath)
        {
            // Case-insensitive: "res.TSV" gives OLD and "res.Json" gives NEW.
            string a = Path.GetExtension(filePath).ToLower();
            // Any other extension, ".zip" included, throws InvalidOperationException. There is no
            // catch here.
            return a == ".tsv" ? FileFormat.OLD : (a == ".json") ? FileFormat.NEW : throw new InvalidOperationException("Import Post Process calc - Unknown calc file format: " + a);
        }

        /// <summary>
        /// Lecture d'un calcul complet
        /// </summary>
        /// <typeparam name="T">Type du calcul</typeparam>
        /// <param name="filePath">Fichier de calcul</param>
        /// <param name="maxRes">Résultats max (ac) ou lignes (lc)</param>
        /// <param name="typRes">Type de résultat</param>
        /// <param name="calc">Calcul lu</param>
        /// <param name="errorMessage">Message d'erreur</param>
        /// <param name="showException">Renvoie le détail de l'exception</param>
        /// <returns>Vrai si le calcul a été lu</returns>
        public static bool ReadCalc<T>(string filePath, bool maxRes, EnumPPRes typRes, out T calc, out string errorMessage, bool showException = false) where T : class
        {
            // Set to null first so that every failing path leaves calc null.
            calc = null;
            errorMessage = "";
            // Called outside the try, so an unknown extension throws to the caller instead of
            // returning false.
            FileFormat formatFile = GetFileFormat(filePath);

            try
            {
                // T must be the class read in the chosen case, or a base of it. Otherwise "as T"
                // gives null and the method returns false.
                switch (typRes)
                {
                    case EnumPPRes.TSV:
                        {
                            // For OLD files FV.O gets false as a second argument. For other
                            // formats the one-argument FV.O is called.
                            if (formatFile == FileFormat.OLD)

                                calc = FV.O<CalcInfosTSV>(filePath, false) as T;
                            else
                                calc = FV.O<CalcInfosTSV>(filePath) as T;

                            break;
                        }
                    case EnumPPRes.MF:
                        {
                            if (formatFile == FileFormat.OLD)
                                calc = FV.O<CalcInfosMF>(filePath, false) as T;
                            else
                                calc = FV.O<CalcInfosMF>(filePath) as T;
                            break;
                        }
                    case EnumPPRes.EF:
                        {
                            if (formatFile == FileFormat.OLD)
                                calc = FV.O<CalcInfosEF>(filePath, false) as T;
                            else
                                calc = FV.O<CalcInfosEF>(filePath) as T;
                            break;
                        }
                   
                    case EnumPPRes.Shield:
                        {
                            if (formatFile == FileFormat.OLD)
                                calc = FV.O<CalcInfosShield>(filePath, false) as T;
                            else
                                calc = FV.O<CalcInfosShield>(filePath) as T;
                            break;
                        }
                    // An unlisted type throws inside the try, and the catch turns it into false.
                    default:
                        {
                            throw new ArgumentOutOfRangeException("typECalc", string.Format("Unknown calc type: {0}", typRes));
                        }
                    // kA and EF_Dyna leave calc null, so the method returns false with no message.
                    case EnumPPRes.kA:
                    case EnumPPRes.EF_Dyna:
                        {
                            break;
                        }
                }
                if (calc == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // The exception text reaches the caller only when showException is true. The calls
                // in this class pass false, so a failed first attempt stays silent there. The
                // console always gets the message.
                if (showException)
                {
                    errorMessage = "[Exception details] " + e.Message;
                }
                Console.WriteLine(e.Message);
                calc = null;
                return false;
            }
        }

        /// <summary>
        /// And verify if calc has been really imported (lc/ac)
        /// </summary>
        /// <typeparam name="T">Calc type</typeparam>
        /// <param name="filePath">Calc file</param>
        /// <param name="maxRes">Area (ac) or line (lc) calc</param>
        /// <param name="typRes">Result type</param>
        /// <param name="calc">Read calc</param>
        /// <param name="errorMessage">Error message</param>
        /// <returns>True if the calc has been read</returns>
        public static bool ReadCalc<T>(string filePath, bool maxRes, EnumPPRes typRes, out T calc, out string errorMessage) where T : class
        {
            // This overload reads area or line objects by maxRes and does not check the file's
            // extension.
            calc = null;
            errorMessage = "";


            try
            {
                switch (typRes)
                {
                    case EnumPPRes.TSV:
                        {
                            // TSV passes true to FV.O, while the MF, EF and Shield readers pass
                            // false.
                            if (maxRes)
                                calc = FV.O<TSVAreaCalcInfos>(filePath, true) as T;
                            else
                                calc = FV.O<TSVLineCalcInfos>(filePath, true) as T;
                            
                            break;
                        }
                    case EnumPPRes.MF:
                        {
                            if (maxRes)
                                calc = FV.O<MFAreaCalcInfos>(filePath, false) as T;
                            else
                                calc = FV.O<MFLineCalcInfos>(filePath, false) as T;
                            break;
                        }


                    case EnumPPRes.EF:
                        {
                            if (maxRes)
                                calc = FV.O<EFAreaCalcInfos>(filePath, false) as T;
                            else
                                calc = FV.O<EFLineCalcInfos>(filePath, false) as T;
                            break;
                        }
                    case EnumPPRes.Shield:
                        {
                            // Shield ignores maxRes and always reads the area object.
                            calc = FV.O<ShieldAreaCalcInfos>(filePath, false) as T;
                            break;
                        }
                    default:
                        {
                            throw new ArgumentOutOfRangeException("typECalc", string.Format("Unknown calc type: {0}", typRes));
                        }
                    case EnumPPRes.kA:
                    case EnumPPRes.EF_Dyna:
                        {
                            break;
                        }
                }

                // A null result, whether from kA, EF_Dyna or a T mismatch, becomes an exception.
                // Every failure of this overload therefore fills errorMessage with details.
                if (calc == null)
                {
                    throw new InvalidOperationException("Calc don't available for given type: " + typeof(T).Name);
                }
                return true;
            }
            catch (Exception ex2)
            {
                errorMessage = "[Exception details] " + ex2.Message;
                Console.WriteLine(errorMessage);
                calc = null;
                return false;
            }
        }

        /// <summary>
        /// Vrai si les deux dates sont à moins d'une seconde l'une de l'autre
        /// </summary>
        /// <param name="first">Première date</param>
        /// <param name="second">Seconde date</param>
        /// <returns>Vrai si les dates correspondent</returns>
        public bool IsSameCalcTime(DateTime first, DateTime second)
        {
            // The absolute value makes argument order irrelevant. Example: times 0.7 s apart give
            // true, while exactly 1.0 s apart gives false.
            return Math.Abs((second - first).TotalSeconds) < 1.0;
        }
        #endregion
    }
}
