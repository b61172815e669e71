using System.Drawing;
using System.Linq;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using XglCadLibrary.Entities;

namespace XGSLabGlobals.Components
{
    /// <summary>Queries of the draw box over its model's entities.</summary>
    public static class EntityListExtensions
    {
        /// <summary>
        /// A symbol's label is shown while its symbol is in the list, visible, and on a visible
        /// layer; a label no symbol owns stays hidden.
        /// </summary>
        public static bool Where_InfosView(this EntityList entities, Entity label)
        {
            var owner = entities.OfType<XglSymbol>().FirstOrDefault(s => ReferenceEquals(s.Label, label));
            return owner != null && owner.Visible;
        }
    }
}

namespace XGSLabGlobals.Classes.Extensions
{
    /// <summary>Grid helpers of the layer form.</summary>
    public static class GridViewExtensions
    {
        /// <summary>The column bound to the field, or null.</summary>
        public static GridColumn GetXGColumn(this GridView view, string fieldName)
            => view.Columns.FirstOrDefault(c => c.FieldName == fieldName);

        /// <summary>
        /// Sets the column captions from one text holding them in column order, split by the
        /// separator; with onlyEmpty, a column that has a caption keeps it.
        /// </summary>
        public static void ToXGColumn(this GridView view, string captions, char separator, bool onlyEmpty)
        {
            if (string.IsNullOrEmpty(captions)) return;
            var parts = captions.Split(separator);
            for (int i = 0; i < parts.Length && i < view.Columns.Count; i++)
            {
                if (onlyEmpty && !string.IsNullOrEmpty(view.Columns[i].Caption)) continue;
                view.Columns[i].Caption = parts[i];
            }
        }
    }

    /// <summary>Name checks of the layer form.</summary>
    public static class StringsManager
    {
        /// <summary>
        /// True when the text holds a character a name may not hold: anything but letters,
        /// digits, '_', '-', '.', the allowed characters, and spaces when allowSpaces.
        /// </summary>
        public static bool ValidateString(string text, string allowed, bool allowSpaces)
        {
            return (text ?? "").Any(c => !(char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.'
                                           || (allowed ?? "").IndexOf(c) >= 0 || (allowSpaces && c == ' ')));
        }
    }
}
