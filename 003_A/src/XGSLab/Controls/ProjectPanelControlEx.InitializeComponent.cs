using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace XGSLab.Controls
{
    public partial class ProjectPanelControlEx
    {
        const BindingFlags DeclaredMembers = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        /// <summary>
        /// The designer's part of the panel (its layout and wiring) is not in the sources. This
        /// creates every component the panel declares, lists its controls in one layout in the
        /// order they are declared, and subscribes each handler written for a component (named
        /// component_Event) to that component's event.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var fields = typeof(ProjectPanelControlEx).GetFields(DeclaredMembers)
                .Where(f => typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract
                            && f.FieldType.GetConstructor(System.Type.EmptyTypes) != null && f.GetValue(this) == null)
                .ToList();
            foreach (var field in fields)
            {
                var component = (Component)Activator.CreateInstance(field.FieldType);
                if (component is Control control)
                    control.Name = field.Name;
                field.SetValue(this, component);
            }

            SuspendLayout();
            var layout = new LayoutControl { Dock = DockStyle.Fill, Name = "layoutPanel" };
            foreach (var field in fields)
            {
                if (field.GetValue(this) is Control control && !(control is LayoutControl) && control.Parent == null)
                    layout.AddItem(field.Name, control);
            }
            Controls.Add(layout);

            foreach (var method in typeof(ProjectPanelControlEx).GetMethods(DeclaredMembers))
            {
                int cut = method.Name.LastIndexOf('_');
                if (cut <= 0)
                    continue;
                var field = typeof(ProjectPanelControlEx).GetField(method.Name.Substring(0, cut), DeclaredMembers);
                var target = field?.GetValue(this);
                var ev = target?.GetType().GetEvent(method.Name.Substring(cut + 1));
                if (ev == null)
                    continue;
                var handler = Delegate.CreateDelegate(ev.EventHandlerType, this, method, false);
                if (handler != null)
                    ev.AddEventHandler(target, handler);
            }
            ResumeLayout(false);
        }
    }
}
