using System;
using Microsoft.Win32;

namespace A
{
    /// <summary>
    /// Values the program keeps between sessions in the user's registry (IApplication.Registry): the folder
    /// of the last opened or saved project, where the file dialogs start.
    /// </summary>
    public class PrjRegistry
    {
        private const string LastPrjPathName = "LastPrjPath";

        private static string KeyPath => "Software\\" + HFX.NN;

        public string LastPrjPath { get; set; }

        public PrjRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                LastPrjPath = key?.GetValue(LastPrjPathName) as string
                    ?? Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        public void Save()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(LastPrjPathName, LastPrjPath ?? "");
            }
        }
    }
}
