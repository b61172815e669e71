using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace ASTAGlobals
{
    namespace AXGLib
    {
        /// <summary>Default values of the shield plot.</summary>
        public static class Default
        {
            /// <summary>Colour code of the shield's base section view: the first style of the shield list.</summary>
            public const A.ColorCode Xgs2DShield_BaseSectionAreaID = (A.ColorCode)0;
        }
    }

    namespace GUILib
    {
        /// <summary>Helpers of the analysis panels.</summary>
        public static class AnalUtils
        {
            /// <summary>Enables or disables an input box together with the layout label that names it.</summary>
            public static void SetEnableCtrl(Control control, BaseLayoutItem label, bool enable)
            {
                if (control != null)
                    control.Enabled = enable;
                if (label != null)
                    label.Enabled = enable;
            }
        }
    }

    /// <summary>Keys of the texts the panels look up in the language table.</summary>
    public static class XLib
    {
        public const string sCoil_Safety = "sCoil_Safety";
        public const string sSafetyMargHelp = "sSafetyMargHelp";
    }

    /// <summary>Formatting of input values.</summary>
    public static class BaseLib
    {
        /// <summary>The value of the field or property named key of the input data, as text (empty when it has none).</summary>
        public static string FormatField(object data, string key)
        {
            if (data == null || string.IsNullOrEmpty(key))
                return string.Empty;
            var type = data.GetType();
            object value = type.GetProperty(key, BindingFlags.Public | BindingFlags.Instance)?.GetValue(data)
                ?? type.GetField(key, BindingFlags.Public | BindingFlags.Instance)?.GetValue(data);
            return value?.ToString() ?? string.Empty;
        }
    }
}
