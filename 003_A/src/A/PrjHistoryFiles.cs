using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace A
{
    /// <summary>
    /// The recently opened projects (IApplication.HistoryFiles): entries "path|name", newest first, kept in
    /// the user's registry. O is the list the menus read; Add puts a project first, Save stores it.
    /// </summary>
    public class PrjHistoryFiles
    {
        private const string ValueName = "HistoryFiles";

        private static string KeyPath => "Software\\" + HFX.NN;

        public List<string> O { get; private set; }

        public PrjHistoryFiles()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                O = ((key?.GetValue(ValueName) as string[]) ?? new string[0]).ToList();
            }
        }

        public void Add(string entry)
        {
            O.Remove(entry);
            O.Insert(0, entry);
        }

        public void Save()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(ValueName, O.ToArray(), RegistryValueKind.MultiString);
            }
        }
    }
}
