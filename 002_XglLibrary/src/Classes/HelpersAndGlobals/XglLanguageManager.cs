/*
 * Translates the captions, texts and tooltips of WinForms and DevExpress controls using a
 * ResourceManager whose base name is a prefix plus ".LanguageRef_" plus a culture name. The prefix
 * comes from the caller or from the assembly name. SetLanguage builds that ResourceManager and
 * switches the thread's UI culture; the constructor calls it when given a culture, and so does
 * SelectLanguage when one is passed. SelectLanguage then records the form name in _curr_form_name,
 * which most other methods use as the first part of every key. Keys look like
 * "<form>.<control>.Text" or "<form>.<control>.Tip", and a missing or empty entry leaves the
 * control unchanged. The Change* overloads each walk one kind of container, several of them
 * recursing into children, while RetString returns plain or formatted strings for code.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;


namespace XglLibrary.Classes.HelpersAndGlobals
{
    public partial class XglLanguageManager
    {
        private const string RESOURCE_FILE = "LanguageRef";

        /// <summary>
        /// Assembly that holds the string tables; its simple name is the default resource prefix,
        /// and the ResourceManager reads from it.
        /// </summary>
        private Assembly _assembly;
        /// <summary>
        /// First part of the resource base name; SelectLanguage also strips it from type names to
        /// derive a form name.
        /// </summary>
        private string _res_prefix = "";

        /// <summary>
        /// Null until SetLanguage has run; every lookup goes through it, and the overloads without
        /// a try block throw to the caller if it is still null.
        /// </summary>
        private ResourceManager _rm;

        /// <summary>
        /// Culture name last passed to SetLanguage, or "en-GB" when that was empty; it is the
        /// suffix of the resource base name.
        /// </summary>
        private string _curr_culture;
        /// <summary>
        /// Key prefix shared by the Change* methods; only SelectLanguage sets it, so call that
        /// first for the form being translated, or keys will carry the previous form's name, or
        /// nothing when no form was selected yet.
        /// </summary>
        private string _curr_form_name;

        /// <summary>
        /// Thread formatting culture captured at each SetLanguage call; SetLanguage itself changes
        /// only the UI culture and leaves this one untouched.
        /// </summary>
        private CultureInfo _orig_cult_info;
        private CultureInfo _curr_cult_info;

        // true when app prefix was provided (ex: RpcsrvMrtg) and not depending upon assembly (ex: RpcsrvMrtgDlls)

        private bool _prefix_fixed = false;

        public Assembly Assembly
        {
            get => _assembly;
        }

        public string Culture
        {
            get => _curr_culture;
        }

        public string ResPrefix
        {
            get => _res_prefix;
        }

        /// <summary>
        /// With an empty culture_string only the assembly and prefix are stored, and no
        /// ResourceManager exists until SetLanguage, or SelectLanguage with a culture, is called.
        /// </summary>
        public XglLanguageManager(Assembly assembly, string culture_string = "", string app_prefix = "")
        {
            _assembly = assembly;
            _res_prefix = app_prefix;
            // An empty app_prefix lets each SetLanguage call take the prefix from the assembly's
            // simple name.
            _prefix_fixed = app_prefix != "";

            if (culture_string != "")

                // we need this call in _order to intially set _rm and _res_prefix
                // for help in finding the resource named LanguageRef_<cult_str> where cult_str may be uppercase or lowercase

                SetLanguage(culture_string);
        }

        // This readjust some Properties:
        //      _curr_culture becomes cult_info
        //      _res_prefix is set ONLY if NOT yet set via the Ctor call by the app_prefix argument

        public void SetLanguage(string culture_string)
        {
            // Just in case it Empty; We force a default value for Culture; The default is UK, thus English

            if (culture_string == "")
                _curr_culture = "en-GB";
            else
                _curr_culture = culture_string;

            // An unknown culture name makes this constructor throw CultureNotFoundException, which
            // is not caught; _curr_culture is then already changed while _rm keeps the previous
            // table.
            CultureInfo cult_info = new CultureInfo(_curr_culture);

            _orig_cult_info = Thread.CurrentThread.CurrentCulture;

            // Only the UI culture is switched, which is the culture ResourceManager lookups use by
            // default; number and date formatting keep the thread's CurrentCulture.
            Thread.CurrentThread.CurrentUICulture = cult_info;

            // FullName reads like "Name, Version=..., Culture=..., PublicKeyToken=...", so
            // parts[0] is the simple assembly name.
            string[] parts = _assembly.FullName.Split(',');

            // activated when Prefix was not set through app_prefix arg; DLL Prefix is used instead
            // Ex: RpcsrvMrtgDlls.dll and RpcsrvMrtgDlls.LanguageRef_es-ES.RESOURCES instead of RpcsrvMrtg

            if (!_prefix_fixed)
                _res_prefix = parts[0];

            // The culture is part of the base name instead of being left to satellite lookup, so
            // each language is its own table; e.g. prefix "App" and culture "es-ES" give
            // "App.LanguageRef_es-ES". A missing table only shows up later, as an exception from
            // GetString.
            _rm = new ResourceManager(_res_prefix + ".LanguageRef_" + _curr_culture, _assembly);
        }

        public void SelectLanguage(Control aForm)
        {
            // Keeps the current culture and ResourceManager and only re-reads the texts for aForm.
            SelectLanguage(aForm, "");
        }

        /// <summary>
        /// Switching culture here goes through SetLanguage, so _rm reads the new culture's table.
        /// </summary>
        public void SelectLanguage(Control aForm, string sCultureString)
        {
            // An empty culture keeps the current ResourceManager instead of falling back to the
            // "en-GB" default of SetLanguage.
            if (sCultureString != "")
            {
                SetLanguage(sCultureString);

                CultureInfo cult_info = new CultureInfo(_curr_culture);

                Thread.CurrentThread.CurrentUICulture = cult_info;
            }

            try
            {
                string form_nm = aForm.Name;

                if (form_nm == "")
                {
                    // Unnamed controls fall back to the type's full name minus the prefix: with
                    // prefix "App", type "App.Forms.MainForm" becomes "Forms.MainForm", and the
                    // next line turns it into "MainForm".
                    form_nm = aForm.GetType().ToString().Replace(_res_prefix + ".", "");
                }

                // Removes every "Forms." occurrence in the name, not only a leading one.
                form_nm = form_nm.Replace("Forms.", "");

                // This one name is mapped to a different key prefix for child controls and menus,
                // while the caption lookup below still uses the unmapped form_nm.
                if (form_nm == "XglDrawBox")
                    _curr_form_name = "xglCadBox1";
                else
                    _curr_form_name = form_nm;

                // A missing key, or a missing table (it throws and is caught), leaves the caption
                // unchanged.
                string form_text = _rm.GetString(form_nm + ".Text");
                // Empty values are treated like missing ones, so a blank entry cannot erase a
                // caption; the same check guards every assignment in this class.
                if (form_text != "" && form_text != null) aForm.Text = form_text;
            }
            catch (Exception)
            {
            }

            // Only a Form has a MainMenuStrip; other controls go straight to the child walk.
            if (aForm is Form)
                ChangeMenuItems((aForm as Form).MainMenuStrip);

            // Runs outside the try above, so children are translated even when the caption lookup
            // threw.
            ChangeResources(aForm);
        }

        public void ChangeMenuItems(MenuStrip aMenu)
        {
            // A form without a main menu is allowed and skipped.
            if (aMenu == null)
                return;

            // Only menu items are visited; separators and other item types are skipped.
            foreach (ToolStripMenuItem mnu_item in aMenu.Items.OfType<ToolStripMenuItem>())
            {
                try
                {
                    string item_text = "";

                    // Menu keys use the form prefix, not the menu's own name:
                    // "<form>.<item>.Text".
                    item_text = _rm.GetString(_curr_form_name + "." + mnu_item.Name + ".Text");

                    if (item_text != "" && item_text != null)
                    {
                        mnu_item.Text = item_text;
                    }
                }
                catch (Exception)
                {
                }

                // Sub-menus are visited whether or not this item's own lookup succeeded.
                if (mnu_item.DropDownItems.Count > 0)
                {
                    ChangeMenuDropDownItems(mnu_item.DropDownItems);
                }
            }
        }

        /// <summary>
        /// Same walk as the MenuStrip overload; aToolTipContainer is only tested for null to decide
        /// whether ".Tip" entries are read, and a tip goes to the item's own ToolTipText, not to
        /// the ToolTip component.
        /// </summary>
        public void ChangeMenuItems(ContextMenuStrip aMenu, ToolTip aToolTipContainer)
        {
            if (aMenu == null)
                return;

            foreach (ToolStripMenuItem mnu_item in aMenu.Items.OfType<ToolStripMenuItem>())
            {
                try
                {
                    string item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + mnu_item.Name + ".Text");

                    if (item_str != "" && item_str != null)
                        mnu_item.Text = item_str;

                    if (aToolTipContainer != null)
                    {
                        item_str = _rm.GetString(_curr_form_name + "." + mnu_item.Name + ".Tip");

                        if (item_str != "" && item_str != null)
                            mnu_item.ToolTipText = item_str;
                    }
                }
                catch (Exception)
                {
                }

                // Nested items get only their ".Text"; tips are read for top-level items alone.
                if (mnu_item.DropDownItems.Count > 0)
                    ChangeMenuDropDownItems(mnu_item.DropDownItems);
            }
        }

        /// <summary>
        /// There is no try block here, so a missing table or a null _rm throws to the caller.
        /// </summary>
        public void ChangeMenuItems(RibbonControl aContainer)
        {
            foreach (RibbonPage rb_item in aContainer.Pages)
            {
                string item_str = "";

                item_str = _rm.GetString(_curr_form_name + "." + rb_item.Name + ".Text");

                if (item_str != "" && item_str != null)
                    rb_item.Text = item_str;

                foreach (RibbonPageGroup rb_group_item in rb_item.Groups)
                {
                    item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + rb_group_item.Name + ".Text");

                    if (item_str != "" && item_str != null)
                        rb_group_item.Text = item_str;

                    // Walks every item of the ribbon that owns the group, not just the group's own
                    // links, so with several groups the same items are looked up once per group
                    // with the same result.
                    foreach (BarItem bar_item in rb_group_item.Ribbon.Items)
                    {
                        item_str = "";

                        item_str = _rm.GetString(_curr_form_name + "." + bar_item.Name + ".Text");

                        if (item_str != "" && item_str != null)
                            bar_item.Caption = item_str;
                    }
                }
            }
        }

        /// <summary>
        /// Recursive step of the menu overloads; every level uses flat
        /// "&lt;form&gt;.&lt;item&gt;.Text" keys, so two items with the same name anywhere in the
        /// tree get the same text.
        /// </summary>
        public void ChangeMenuDropDownItems(ToolStripItemCollection aItems)
        {
            if (aItems == null)
                return;

            ToolStripMenuItem mnu_item = null;

            foreach (ToolStripItem item in aItems)
            {
                try
                {
                    // Non-menu items such as separators fail this cast; the exception is caught
                    // and the item's text is left alone.
                    mnu_item = (ToolStripMenuItem)item;

                    // As in the top-level menus, a missing key leaves the text as it is.
                    string item_text = _rm.GetString(_curr_form_name + "." + mnu_item.Name + ".Text");

                    if (item_text != "" && item_text != null)
                        mnu_item.Text = item_text;
                }
                catch (Exception)
                {
                }

                if (mnu_item != null && mnu_item.DropDownItems != null && mnu_item.DropDownItems.Count > 0)
                {
                    ChangeMenuDropDownItems(mnu_item.DropDownItems);
                }
            }
        }

        /// <summary>
        /// Walks the whole control tree: each control's ".Tip" is set on the shared ToolTip
        /// component, then its children are visited even if its own lookup threw.
        /// </summary>
        public void ChangeTips(Control aContainer, ToolTip aToolTipContainer)
        {
            foreach (Control ctrl in aContainer.Controls)
            {
                try
                {
                    string ctrl_str = "";

                    ctrl_str = "";

                    ctrl_str = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                    if (ctrl_str != "" && ctrl_str != null)
                    {
                        aToolTipContainer.SetToolTip(ctrl, ctrl_str);
                    }
                }
                catch (Exception)
                {
                }

                if (ctrl.Controls.Count > 0)
                {
                    ChangeTips(ctrl, aToolTipContainer);
                }
            }
        }

        /// <summary>
        /// Tips go to each BarItem's Hint; the inner loop reads all items of the bar's manager, so
        /// they are visited once per bar. With no try block, lookup failures reach the caller.
        /// </summary>
        public void ChangeTips(BarManager aContainer)
        {
            foreach (Bar bar in aContainer.Bars)
            {
                foreach (BarItem item in bar.Manager.Items)
                {
                    string item_str = "";

                    item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + item.Name + ".Tip");

                    if (item_str != "" && item_str != null)
                        item.Hint = item_str;
                }
            }
        }

        /// <summary>
        /// Page and group tips go to KeyTip, while bar items get Hint; there is no try block, so
        /// failures reach the caller.
        /// </summary>
        public void ChangeTips(RibbonControl aContainer)
        {
            foreach (RibbonPage rb_item in aContainer.Pages)
            {
                string item_str = "";

                item_str = _rm.GetString(_curr_form_name + "." + rb_item.Name + ".Tip");

                if (item_str != "" && item_str != null)
                    rb_item.KeyTip = item_str;

                foreach (RibbonPageGroup rb_group_item in rb_item.Groups)
                {
                    item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + rb_group_item.Name + ".Tip");

                    if (item_str != "" && item_str != null)
                        rb_group_item.KeyTip = item_str;

                    foreach (BarItem bar_item in rb_group_item.Ribbon.Items)
                    {
                        item_str = "";

                        item_str = _rm.GetString(_curr_form_name + "." + bar_item.Name + ".Tip");

                        if (item_str != "" && item_str != null)
                            bar_item.Hint = item_str;
                    }

                    // BarEditItem is itself a BarItem, so these items already got the same Hint in
                    // the loop above.
                    foreach (BarEditItem bar_item in rb_group_item.Ribbon.Items.OfType<BarEditItem>())
                    {
                        item_str = "";

                        item_str = _rm.GetString(_curr_form_name + "." + bar_item.Name + ".Tip");

                        if (item_str != "" && item_str != null)
                            bar_item.Hint = item_str;
                    }
                }
            }
        }

        /// <summary>
        /// Sets only ToolTipText from "&lt;form&gt;.&lt;item&gt;.Tip"; drop-down children are not
        /// visited, and each item has its own try, so one failure does not stop the rest.
        /// </summary>
        public void ChangeTips(BindingNavigator aBindingNavigatorContainer)
        {
            foreach (ToolStripItem item in aBindingNavigatorContainer.Items)
            {
                try
                {
                    string item_str = "";

                    item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + item.Name + ".Tip");

                    if (item_str != "" && item_str != null)
                        item.ToolTipText = item_str;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same as the BindingNavigator overload, for any ToolStrip.
        /// </summary>
        public void ChangeTips(ToolStrip aToolStripContainer)
        {
            foreach (ToolStripItem item in aToolStripContainer.Items)
            {
                try
                {
                    string item_str = "";

                    item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + item.Name + ".Tip");

                    if (item_str != "" && item_str != null)
                        item.ToolTipText = item_str;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Page tips come from "&lt;form&gt;.&lt;page&gt;.Tip"; controls inside the pages are not
        /// visited here.
        /// </summary>
        public void ChangeTips(XtraTabControl aContainer)
        {
            foreach (XtraTabPage tab_page in aContainer.TabPages)
            {
                try
                {
                    string item_str = "";

                    item_str = "";

                    item_str = _rm.GetString(_curr_form_name + "." + tab_page.Name + ".Tip");

                    if (item_str != "" && item_str != null)
                        tab_page.Tooltip = item_str;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Keys use sPrefix instead of _curr_form_name, e.g. "&lt;sPrefix&gt;.Append.Tip"; one try
        /// covers all buttons, so the first exception stops every button after it.
        /// </summary>
        public void ChangeTips(DataNavigator aNavigator, String sPrefix)
        {
            try
            {
                NavigatorButtonBase nav_btn = null;
                String item_str = "";

                // 1

                nav_btn = aNavigator.Buttons.Append;

                item_str = _rm.GetString(sPrefix + ".Append.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 2

                nav_btn = aNavigator.Buttons.EndEdit;

                item_str = _rm.GetString(sPrefix + ".EndEdit.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 3

                nav_btn = aNavigator.Buttons.CancelEdit;

                item_str = _rm.GetString(sPrefix + ".CancelEdit.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 4

                nav_btn = aNavigator.Buttons.Remove;

                item_str = _rm.GetString(sPrefix + ".Remove.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 5   

                nav_btn = aNavigator.Buttons.First;

                item_str = _rm.GetString(sPrefix + ".First.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 6

                nav_btn = aNavigator.Buttons.Last;

                item_str = _rm.GetString(sPrefix + ".Last.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 7

                nav_btn = aNavigator.Buttons.Prev;

                item_str = _rm.GetString(sPrefix + ".Prev.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 8

                nav_btn = aNavigator.Buttons.Next;

                item_str = _rm.GetString(sPrefix + ".Next.Tip");

                if (item_str != "" && item_str != null)
                    nav_btn.Hint = item_str;

                // 9

                foreach (NavigatorCustomButton nav_cust_btn in aNavigator.Buttons.CustomButtons)
                {
                    // Custom buttons are keyed by their Tag, turned into text by the
                    // concatenation; a null Tag gives "<sPrefix>..Tip".
                    item_str = _rm.GetString(sPrefix + "." + nav_cust_btn.Tag + ".Tip");

                    if (item_str != "" && item_str != null)
                        nav_cust_btn.Hint = item_str;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Translates a container's whole child tree with _curr_form_name keys: every control gets
        /// its ".Text", then some DevExpress editor types also get a ".Tip".
        /// </summary>
        private void ChangeResources(Control aContainer)
        {
            string sRes = "";

            foreach (Control ctrl in aContainer.Controls)
            {
                try
                {
                    // Applied to every control type, including editors, so a ".Text" entry also
                    // replaces an editor's displayed value.
                    sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Text");

                    if (sRes != "" && sRes != null)
                    {
                        ctrl.Text = sRes;
                    }

                    if (ctrl is SimpleButton)
                    {
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as SimpleButton).ToolTip = sRes;
                        }
                    }

                    if (ctrl is LabelControl)
                    {
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                            (ctrl as LabelControl).ToolTip = sRes;

                        // Same key as the generic lookup above, so the label gets the same text
                        // again.
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Text");

                        if (sRes != "" && sRes != null)
                            (ctrl as LabelControl).Text = sRes;
                    }

                    if (ctrl is PictureEdit)
                    {
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                            (ctrl as PictureEdit).ToolTip = sRes;
                    }

                    // ComboBoxEdit derives from TextEdit, so a combo box also passes this test and
                    // gets both lookups here before its own tip below.
                    if (ctrl is TextEdit)
                    {
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Text");

                        if (sRes != "" && sRes != null)
                            (ctrl as TextEdit).Text = sRes;

                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                            (ctrl as TextEdit).ToolTip = sRes;
                    }

                    if (ctrl is ComboBoxEdit)
                    {
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                            (ctrl as ComboBoxEdit).ToolTip = sRes;
                    }

                    if (ctrl is RadioGroup)
                    {
                        sRes = _rm.GetString(_curr_form_name + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                            (ctrl as RadioGroup).ToolTip = sRes;
                    }

                }
                catch (Exception)
                {
                }

                // Children are visited even when this control's lookups threw.
                if (ctrl.Controls.Count > 0)
                {
                    ChangeResources(ctrl);
                }

            }
        }

        /// <summary>
        /// Direct children use "&lt;sPrefix&gt;.&lt;name&gt;" keys, but nested containers go
        /// through the private overload, so deeper controls use _curr_form_name keys instead.
        /// </summary>
        public void ChangeResources(PanelControl aContainer, String sPrefix)
        {
            foreach (Control ctrl in aContainer.Controls)
            {
                try
                {
                    string sRes = "";

                    sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Text");

                    if (sRes != "" && sRes != null)
                    {
                        ctrl.Text = sRes;
                    }

                    if (ctrl is SimpleButton)
                    {
                        sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as SimpleButton).ToolTip = sRes;
                        }
                    }

                    if (ctrl is LabelControl)
                    {
                        sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as LabelControl).ToolTip = sRes;
                        }
                    }

                    if (ctrl is PictureEdit)
                    {
                        sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as PictureEdit).ToolTip = sRes;
                        }
                    }

                }
                catch (Exception)
                {
                }

                if (ctrl.Controls.Count > 0)
                {
                    ChangeResources(ctrl);
                }
            }
        }

        /// <summary>
        /// Same walk as the PanelControl overload: sPrefix applies only to the dock panel's direct
        /// children.
        /// </summary>
        public void ChangeResources(DockPanel aContainer, String sPrefix)
        {
            foreach (Control ctrl in aContainer.Controls)
            {
                try
                {
                    string sRes = "";

                    sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Text");

                    if (sRes != "" && sRes != null)
                    {
                        ctrl.Text = sRes;
                    }

                    if (ctrl is SimpleButton)
                    {
                        sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as SimpleButton).ToolTip = sRes;
                        }
                    }

                    if (ctrl is LabelControl)
                    {
                        sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as LabelControl).ToolTip = sRes;
                        }
                    }

                    if (ctrl is PictureEdit)
                    {
                        sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            (ctrl as PictureEdit).ToolTip = sRes;
                        }
                    }

                }
                catch (Exception)
                {
                }

                if (ctrl.Controls.Count > 0)
                {
                    ChangeResources(ctrl);
                }
            }
        }

        /// <summary>
        /// Texts of the group and of its items from "&lt;prefix&gt;.&lt;name&gt;.Text"; nested groups
        /// are handled the same way.
        /// </summary>
        public void ChangeResources(LayoutControlGroup aGroup, String sPrefix)
        {
            // No try block: with _rm unset or a missing table this throws to the caller.
            string sRes = _rm.GetString(sPrefix + "." + aGroup.Name + ".Text");
            if (sRes != "" && sRes != null)
                aGroup.Text = sRes;

            foreach (BaseLayoutItem item in aGroup.Items)
            {
                // A nested group is handled by the recursive call with the same prefix, which also
                // sets its own text, so it is skipped here.
                if (item is LayoutControlGroup)
                {
                    ChangeResources((LayoutControlGroup)item, sPrefix);
                    continue;
                }
                sRes = _rm.GetString(sPrefix + "." + item.Name + ".Text");
                if (sRes != "" && sRes != null)
                    item.Text = sRes;
            }
        }

        /// <summary>
        /// Tips of the controls held by the group's items from "&lt;prefix&gt;.&lt;name&gt;.Tip";
        /// nested groups are handled the same way.
        /// </summary>
        public void ChangeTips(LayoutControlGroup aGroup, String sPrefix)
        {
            foreach (BaseLayoutItem item in aGroup.Items)
            {
                if (item is LayoutControlGroup)
                {
                    ChangeTips((LayoutControlGroup)item, sPrefix);
                    continue;
                }
                // Only items wrapping a DevExpress BaseControl get a tip; any other item is
                // skipped.
                if (item is LayoutControlItem && (item as LayoutControlItem).Control is BaseControl)
                {
                    BaseControl ctrl = (BaseControl)(item as LayoutControlItem).Control;
                    string sRes = _rm.GetString(sPrefix + "." + ctrl.Name + ".Tip");
                    if (sRes != "" && sRes != null)
                        ctrl.ToolTip = sRes;
                }
            }
        }

        /// <summary>
        /// Only groups directly under Root are visited, each fully, with texts first and then tips;
        /// items placed straight on Root, and Root's own text, stay as they are.
        /// </summary>
        public void ChangeResources(LayoutControl aContainer, String sPrefix)
        {
            foreach (var item in aContainer.Root.Items)
                if (item is LayoutControlGroup)
                {
                    ChangeResources((LayoutControlGroup)item, sPrefix);

                    ChangeTips((LayoutControlGroup)item, sPrefix);
                }
        }

        public void ChangeResources(XtraTabControl aContainer)
        {
            foreach (XtraTabPage tab_page in aContainer.TabPages)
            {
                try
                {
                    // A page is translated only if its first control is a LayoutControl, using the
                    // form prefix; a page with no controls throws on Controls[0] and is skipped by
                    // the catch.
                    if (tab_page.Controls[0] is LayoutControl)
                        ChangeResources(tab_page.Controls[0] as LayoutControl, _curr_form_name);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Each bar item type is checked on its own; a tip becomes a new SuperToolTip holding one
        /// ToolTipItem, replacing any super tip the item had.
        /// </summary>
        public void ChangeResources(BarManager aContainer)
        {
            string sRes;

            // One try per item, so a failing item leaves the rest to be translated.
            foreach (var item in aContainer.Items)
            {
                try
                {
                    // BarStaticItem...

                    if (item is BarStaticItem)
                    {
                        BarStaticItem bst_item = (BarStaticItem)item;

                        sRes = _rm.GetString(_curr_form_name + "." + bst_item.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            ToolTipItem ti = new ToolTipItem();

                            ti.Text = sRes;

                            bst_item.SuperTip = new SuperToolTip();

                            bst_item.SuperTip.Items.Add(ti);
                        }

                        sRes = _rm.GetString(_curr_form_name + "." + bst_item.Name + ".Text");

                        if (sRes != "" && sRes != null)
                        {
                            bst_item.Caption = sRes;
                        }
                    }

                    // BarButtonItem...

                    if (item is BarButtonItem)
                    {
                        BarButtonItem but_item = (BarButtonItem)item;

                        sRes = _rm.GetString(_curr_form_name + "." + but_item.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            ToolTipItem ti = new ToolTipItem();

                            ti.Text = sRes;

                            but_item.SuperTip = new SuperToolTip();

                            but_item.SuperTip.Items.Add(ti);
                        }

                        sRes = _rm.GetString(_curr_form_name + "." + but_item.Name + ".Text");

                        if (sRes != "" && sRes != null)
                        {
                            but_item.Caption = sRes;
                        }
                    }

                    // BarEditItem...

                    if (item is BarEditItem)
                    {
                        BarEditItem ed_item = (BarEditItem)item;

                        sRes = _rm.GetString(_curr_form_name + "." + ed_item.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            ToolTipItem ti = new ToolTipItem();

                            ti.Text = sRes;

                            ed_item.SuperTip = new SuperToolTip();

                            ed_item.SuperTip.Items.Add(ti);
                        }

                        sRes = _rm.GetString(_curr_form_name + "." + ed_item.Name + ".Text");

                        if (sRes != "" && sRes != null)
                        {
                            ed_item.Caption = sRes;
                        }
                    }

                    // BarCheckItem...

                    if (item is BarCheckItem)
                    {
                        BarCheckItem check_item = (BarCheckItem)item;

                        sRes = _rm.GetString(_curr_form_name + "." + check_item.Name + ".Tip");

                        if (sRes != "" && sRes != null)
                        {
                            ToolTipItem ti = new ToolTipItem();

                            ti.Text = sRes;

                            check_item.SuperTip = new SuperToolTip();

                            check_item.SuperTip.Items.Add(ti);
                        }

                        sRes = _rm.GetString(_curr_form_name + "." + check_item.Name + ".Text");

                        if (sRes != "" && sRes != null)
                        {
                            check_item.Caption = sRes;
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        public string RetString(string ID)
        {
            return RetString(ID, null);
        }

        /// <summary>
        /// With aList null, as RetString(ID) passes it, the raw string is returned, which is null
        /// for a missing key; otherwise the string is a composite format, e.g. "Saved {0} of {1}"
        /// with 3 and 5 gives "Saved 3 of 5".
        /// </summary>
        public string RetString(string ID, params object[] aList)
        {
            try
            {
                if (aList == null)
                    return _rm.GetString(ID);
                else
                    return string.Format(_rm.GetString(ID), aList);
            }
            catch (Exception)
            {
                // A missing key with arguments (formatting null), a bad format string or a missing
                // table all give an empty string.
                return "";
            }
        }

        // --> Some Global Public Properties Allocation

        public CultureInfo OriginalCulture
        {
            // Null until SetLanguage has run.
            get => _orig_cult_info;
        }

        public CultureInfo CurrentCulture
        {
            get => _curr_cult_info;
        }

    }
}
