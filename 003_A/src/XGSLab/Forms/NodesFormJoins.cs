using System;
using DevExpress.XtraEditors;

namespace XGSLab.Forms
{
    // What the nodes window (NodesForm) uses and no file holds.

    /// <summary>The row type the nodes window's designer names as its binding source's schema (typeof only).</summary>
    public class NodeEntity
    {
    }

    /// <summary>
    /// The application's navigator layouts (MainApplication.NavigatorLayouts): NodesForm registers its
    /// navigator under a key so that its layout is saved and restored; where and how a layout is
    /// kept is in no file.
    /// </summary>
    public class NavigatorLayouts
    {
        public void Register(DataNavigator navigator, string key)
        {
            throw new NotSupportedException("NavigatorLayouts.Register: how a navigator's layout is saved and restored is in no file.");
        }
    }
}
