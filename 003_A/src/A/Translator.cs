using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Translator: looks texts up by key in the string resources of an assembly, for the language
    /// chosen with NN. A key with no entry is returned as it is.
    /// </summary>
    public partial class Translator
    {
        private readonly ResourceManager resources;
        private string language;
        private CultureInfo culture = CultureInfo.InvariantCulture;

        public Translator(Assembly assembly, string baseName, string language)
        {
            this.resources = new ResourceManager(baseName, assembly);
            NN(language);
        }

        /// <summary>Chooses the language the texts are looked up in.</summary>
        public void NN(string language)
        {
            this.language = language;
            try
            {
                this.culture = string.IsNullOrEmpty(language) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(language);
            }
            catch (CultureNotFoundException)
            {
                this.culture = CultureInfo.InvariantCulture;
            }
        }

        /// <summary>The language chosen last.</summary>
        public string NN()
        {
            return this.language;
        }

        public string O(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            string text = null;
            try
            {
                text = this.resources.GetString(key, this.culture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return text ?? key;
        }

        public string O(int key)
        {
            return O(key.ToString(CultureInfo.InvariantCulture));
        }

        public string O(string key, params object[] args)
        {
            return string.Format(O(key), args);
        }

        // Other names the callers use for the same lookups.
        public string Translate(string key) => O(key);
        public string Get(string key) => O(key);
        /// <summary>The translation of hidden text n (GDN.O(n)), as the report pages read their texts by number.</summary>
        public string Get(int n) => O(GDN.O(n));
        public string GetValue(string key) => O(key);
        public string GetLabel(string key) => O(key);
        public string TranslateKey(string key) => O(key);
        public string GetString(string key) => O(key);
        public void Translate(Control control) => O(control);
        public void TranslateForm(Control control) => O(control);
        public string this[string key] => O(key);
        /// <summary>The language chosen last (NN()).</summary>
        public string Code => NN();

        /// <summary>Translates the texts of a control and of every control it holds.</summary>
        public void O(Control control)
        {
            if (!string.IsNullOrEmpty(control.Text))
            {
                control.Text = O(control.Text);
            }
            foreach (Control child in control.Controls)
            {
                O(child);
            }
        }

        /// <summary>Translates the captions of a layout group and of every item and group it holds.</summary>
        public void O(DevExpress.XtraLayout.LayoutControlGroup group)
        {
            if (!string.IsNullOrEmpty(group.Text))
            {
                group.Text = O(group.Text);
            }
            foreach (DevExpress.XtraLayout.BaseLayoutItem item in group.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlGroup inner)
                {
                    O(inner);
                }
                else if (!string.IsNullOrEmpty(item.Text))
                {
                    item.Text = O(item.Text);
                }
            }
        }

        /// <summary>Translates the tool tips the given ToolTip holds for a control and its children.</summary>
        public void O(Control control, ToolTip toolTip)
        {
            string tip = toolTip.GetToolTip(control);
            if (!string.IsNullOrEmpty(tip))
            {
                toolTip.SetToolTip(control, O(tip));
            }
            foreach (Control child in control.Controls)
            {
                O(child, toolTip);
            }
        }

        /// <summary>
        /// Sets the hints of a navigator's buttons from the texts under "prefix.Button.Tip" (a custom
        /// button by its Tag), as XglLanguageManager.ChangeTips does; a button with no text keeps its hint.
        /// </summary>
        public void O(DevExpress.XtraEditors.DataNavigator navigator, string prefix)
        {
            var buttons = navigator.Buttons;
            var standard = new (DevExpress.XtraEditors.NavigatorButtonBase, string)[]
            {
                (buttons.Append, "Append"), (buttons.EndEdit, "EndEdit"), (buttons.CancelEdit, "CancelEdit"), (buttons.Remove, "Remove"),
                (buttons.First, "First"), (buttons.Last, "Last"), (buttons.Prev, "Prev"), (buttons.Next, "Next"),
            };
            foreach (var (button, name) in standard)
            {
                SetHint(button, prefix + "." + name + ".Tip");
            }
            foreach (DevExpress.XtraEditors.NavigatorCustomButton button in buttons.CustomButtons)
            {
                SetHint(button, prefix + "." + button.Tag + ".Tip");
            }
        }

        private void SetHint(DevExpress.XtraEditors.NavigatorButtonBase button, string key)
        {
            string text = Found(key);
            if (text != null)
            {
                button.Hint = text;
            }
        }

        /// <summary>The text under the key, or null when there is none (O(key) gives the key back instead).</summary>
        private string Found(string key)
        {
            string text = null;
            try
            {
                text = this.resources.GetString(key, this.culture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>
        /// Translates the groups directly under the layout's root, as XglLanguageManager.ChangeResources does:
        /// the captions of each group and of its items from "prefix.Name.Text", and the tool tips of the
        /// editors the items hold from "prefix.ControlName.Tip"; nested groups likewise. Where no text is
        /// found, the caption or tip stays.
        /// </summary>
        public void O(DevExpress.XtraLayout.LayoutControl layout, string prefix)
        {
            foreach (DevExpress.XtraLayout.BaseLayoutItem item in layout.Root.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlGroup group)
                {
                    Translate(group, prefix);
                }
            }
        }

        private void Translate(DevExpress.XtraLayout.LayoutControlGroup group, string prefix)
        {
            string text = Found(prefix + "." + group.Name + ".Text");
            if (text != null)
            {
                group.Text = text;
            }
            foreach (DevExpress.XtraLayout.BaseLayoutItem item in group.Items)
            {
                if (item is DevExpress.XtraLayout.LayoutControlGroup inner)
                {
                    Translate(inner, prefix);
                    continue;
                }
                text = Found(prefix + "." + item.Name + ".Text");
                if (text != null)
                {
                    item.Text = text;
                }
                if (item is DevExpress.XtraLayout.LayoutControlItem controlItem && controlItem.Control is DevExpress.XtraEditors.BaseControl editor)
                {
                    string tip = Found(prefix + "." + editor.Name + ".Tip");
                    if (tip != null)
                    {
                        editor.ToolTip = tip;
                    }
                }
            }
        }

        /// <summary>The lookups under the name XXN's code uses (iG.CF.RE(key[, args])).</summary>
        public string RE(string key) => O(key);

        public string RE(string key, params object[] args) => O(key, args);

        /// <summary>A lookup with its arguments filled in, under the name TT's code uses (O(key, args)).</summary>
        public string Translate(string key, params object[] args) => O(key, args);

        /// <summary>A lookup under the name RO's code uses (language.Dictionary(key)).</summary>
        public string Dictionary(string key) => O(key);

        /// <summary>The lookups under the name MZImpedances' code uses (Language.GetStringResource(key[, args])).</summary>
        public string GetStringResource(string key) => O(key);
        public string GetStringResource(string key, params object[] args) => O(key, args);

        /// <summary>The lookups under the name XK's code uses (General.GetLanguageString(key[, args])).</summary>
        public string GetLanguageString(string key) => O(key);
        public string GetLanguageString(string key, params object[] args) => O(key, args);

        /// <summary>The navigator's hints under the name ElectrodesForm's code uses (O(navigator, prefix)).</summary>
        public void TranslateNavigator(DevExpress.XtraEditors.DataNavigator navigator, string prefix) => O(navigator, prefix);

        /// <summary>
        /// The English text of a key (ElectrodesForm's Language.GetEnglishItem): looked up in the
        /// English resources whatever language is chosen; a key with no entry is returned as it is.
        /// </summary>
        public string GetEnglishItem(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            string text = null;
            try
            {
                text = this.resources.GetString(key, CultureInfo.GetCultureInfo("en"));
            }
            catch (MissingManifestResourceException)
            {
            }
            return text ?? key;
        }

        /// <summary>The English text of a key of a section (its entry "section.key").</summary>
        public string GetEnglishItem(string section, string key) => GetEnglishItem(section + "." + key);

        /// <summary>Translates the texts of a tab control's pages and of the controls they hold (O(control)).</summary>
        public void TranslatePages(Control tabs) => O(tabs);

        /// <summary>The translator's texts by key (its indexer) under the name the mechanical data library window uses (ctx.Lang.STR[key]).</summary>
        public Translator STR => this;

        /// <summary>The culture of the chosen language (NN), which the start page formats its sample number with.</summary>
        public CultureInfo Culture => this.culture;

        /// <summary>The text of the key formatted with the arguments (as GetStringResource(key, args)).</summary>
        public string GetString(string key, params object[] args) => O(key, args);

        /// <summary>The text of a key (O) under the name the CAD import window uses.</summary>
        public string Texto(string key) => O(key);

        /// <summary>The text of a key formatted with the arguments (O(key, args)).</summary>
        public string Texto(string key, params object[] args) => O(key, args);

        /// <summary>Translates a form's texts (O(control)) under the name the CAD import window uses.</summary>
        public void TraducirForm(Control form) => O(form);

        /// <summary>Translates a data navigator's button hints with a prefix (O(navigator, prefix)).</summary>
        public void TraducirFormGrid(DevExpress.XtraEditors.DataNavigator navigator, string prefix) => O(navigator, prefix);
    }
}
