/*
 * Describes one serializable project entry: its name and input path, a list of schedule variables,
 * three lists of picture variables, a parameter-values string and a progress number.
 */
using System.Collections.Generic;
using System.IO;

namespace XGSLab.Classes.Support
{
    [System.Serializable]
    public class ProjectsItem
    {
        public string Name { get; set; }
        public string InPath { get; set; }
        public List<SchedVariable> Params { get; set; } = new List<SchedVariable>();
        public string ParamValues { get; set; } = "";
        public List<DistribPicVariable> ResPics { get; set; } = new List<DistribPicVariable>();
        public List<LcPicVariable> LcPics { get; set; } = new List<LcPicVariable>();
        public List<AcPicVariable> AcPics { get; set; } = new List<AcPicVariable>();
        public double Progress { get; set; }

        public ProjectsItem() { }

        public ProjectsItem(string path)
        {
            InPath = path;
            // Name is the last path segment, e.g. runs/case1.xgl gives case1.xgl.
            Name = Path.GetFileName(path);
        }

        public ProjectsItem(ProjectsItem Model)
        {
            Name = Model.Name;
            InPath = Model.InPath;
            // The lists are shared by reference, so adding to the copy's Params or picture lists
            // also changes the model's.
            Params = Model.Params;
            ParamValues = Model.ParamValues;
            ResPics = Model.ResPics;
            LcPics = Model.LcPics;
            AcPics = Model.AcPics;
            Progress = 0;
        }
    }
}
