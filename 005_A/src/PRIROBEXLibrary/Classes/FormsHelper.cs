using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PRIROBEXLibrary.Classes
{
    /// <summary>Finds the open forms of a type, among those a window owns or among all.</summary>
    public static class FormsHelper
    {
        /// <summary>Forms of type <typeparamref name="T"/> owned by <paramref name="owner"/> (owned or MDI children).</summary>
        public static List<Form> GetForms<T>(Form owner)
        {
            if (owner == null)
                return new List<Form>();
            return owner.OwnedForms.Concat(owner.MdiChildren).Distinct()
                .Where(f => f is T && !f.IsDisposed).ToList();
        }

        public static bool Exists<T>(Form owner) => GetForms<T>(owner).Count > 0;

        public static T GetForm<T>(Form owner) => (T)(object)GetForms<T>(owner).FirstOrDefault();

        /// <summary>Open forms of type <typeparamref name="T"/> in the whole application.</summary>
        public static List<Form> ReturnAppForm<T>() =>
            Application.OpenForms.Cast<Form>().Where(f => f is T).ToList();
    }
}
