/*
 * Reads and writes a list of GSAImportData kept in a file, going through FV.O. Both readers return
 * an empty list when the file is absent, and the project-based reader also returns an empty list
 * for project names without the text Jetty. kzl copies the project's file to a .delerr backup,
 * overwriting any earlier backup, before deleting it. The writer removes any existing file before
 * handing the path and data to FV.O.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValvoZa.Classes.Support;


namespace A
{
    public static class NYN
    {
        static string FONT_PATH = "GSAImportDataFiles.json";

        public static List<GSAImportData> O(System.String path)
        {
            if (System.IO.File.Exists(path))
            {
                return FV.O<System.Collections.Generic.List<ValvoZa.Classes.Support.GSAImportData>>(path, true);
            }
            else
            {
                return new List<GSAImportData>();
            }
        }
        /// <summary>
        /// Only projects whose name contains "Jetty" are looked up. Any other project gets an empty
        /// list without the disk being touched.
        /// </summary>
        public static List<GSAImportData> O(Project project)
        {
            if (project.ProjectName.Contains("Jetty"))
            {
                // Every \tmp\ in JN is removed and the file name is appended by plain
                // concatenation, unlike kzl's Path.Combine. The stripped path must already end in
                // a separator to point at the same file.
                string title = project.JN.Replace(@"\tmp\", "") + FONT_PATH;
                if (System.IO.File.Exists(title))
                {
                    return FV.O<System.Collections.Generic.List<ValvoZa.Classes.Support.GSAImportData>>(title, true);
                }
                else
                {
                    return new List<GSAImportData>();
                }
            }
            else
            {
                return new List<GSAImportData>();
            }
        }

        public static void kzl(Project project)
        {
            string path = System.IO.Path.Combine(project.JN, FONT_PATH);
            string backupPath = path + @".delerr";
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Copy(path, backupPath, true);
                System.IO.File.Delete(path);
            }
        }

        public static void O(System.String path, List<GSAImportData> data)
        {
            if (System.IO.File.Exists(path) == true)
            {
                System.IO.File.Delete(path);
            }
            FV.O<List<GSAImportData>>(path, data);
        }
    }
}
