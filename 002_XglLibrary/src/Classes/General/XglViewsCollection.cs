/*
 * Serializable list of views that can be merged from, and written to, a file path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XglLibrary.Classes.General
{
    [Serializable]
    public class XglViewsCollection
    {
        private String _filestore = "";
        public String FileStore { get => _filestore; set => _filestore = value; }
        public List<XglView> Items { get; set; } = new List<XglView>();

        public XglViewsCollection()
        {
        }

        /// <summary>
        /// Does nothing without a path or an existing file; a loaded view is added only when no
        /// current view has the same name, so views already in memory win over saved ones.
        /// </summary>
        public void LoadViews()
        {
            if (_filestore == "") return;
            if (!System.IO.File.Exists(_filestore)) return;
            List<XglView> _loaded_items = XglUtility.Load<List<XglView>>(_filestore);
            foreach (XglView v in _loaded_items)
            {
                if (!Items.Any(i => i.Name == v.Name))
                    Items.Add(v);
            }
        }

        /// <summary>
        /// Writes the whole current list, replacing the file's contents at that path.
        /// </summary>
        public void SaveViews()
        {
            if (_filestore == "") return;
            XglUtility.Save<List<XglView>>(_filestore, Items);
        }
    }
}
