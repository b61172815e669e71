/*
 * Localizes WinForms and DevExpress screens at run time from string resources embedded in one
 * assembly. SetLanguage picks a culture, sets the thread's UI culture and opens a ResourceManager
 * over the base name "<prefix>.LanguageRef.<culture>". Every lookup goes through that manager, so
 * SetLanguage must run before any lookup, whether called directly, from the constructor or from
 * SelectLanguage with a culture. Most keys have the form "<owner>.<name>.Text" or
 * "<owner>.<name>.ToolTip", where the owner is the shared _m_objName field. SelectLanguage sets
 * _m_objName from the container, and the BarManager overloads may replace it. The Change* methods
 * each walk one kind of container, often recursively, and overwrite a text only when the resource
 * value is non-empty.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace XglCadLibrary.Helper
{
  public partial class XglLanguageManager
  {
    #region Fields
    /// <summary>
    /// Assembly holding the embedded language resources; its simple name becomes the prefix when no
    /// app_prefix pins it.
    /// </summary>
    private Assembly _mAssembly;
    /// <summary>
    /// Assigned only in SetLanguage and read by every lookup in this class, so it stays null until
    /// a culture has been set.
    /// </summary>
    private ResourceManager _mReM;
    /// <summary>
    /// Culture name as given, or the default, used verbatim as the last segment of the resource
    /// base name.
    /// </summary>
    private string _mCulture;
    /// <summary>
    /// Owner segment shared by the keys built from it. SelectLanguage sets it from the container's
    /// name, and a non-empty owner_name in the BarManager overloads replaces it, which also affects
    /// every later call.
    /// </summary>
    private string _m_objName;
    private string _mResPrefix = ""; // Language file prefix
    private const string LanguageRef = "LanguageRef";

    /// <summary>
    /// Filled in SetLanguage from the thread's formatting culture, which this class itself never
    /// changes.
    /// </summary>
    private CultureInfo _mOriginalCulture;
    private CultureInfo _mCurrentCulture;
    private bool ResFixed = false; // app_prefix 가 지정되면 true 가 됨. default 는 false
    #endregion Fields

    #region Constructor
    /// <summary>
    /// 언어 리소스를 관리하는 객체를 생성한다.
    /// </summary>
    /// <param name="assembly">언어 리소스를 포함하고 있는 Assembly</param>
    /// <param name="culture_string">"" 가 아니면 해당 culture 로 SetLanguage 를 호출한다.</param>
    /// <param name="app_prefix">리소스 이름의 prefix. "" 이면 SetLanguage 에서 Assembly 이름을 prefix 로 사용한다.</param>
    public XglLanguageManager(Assembly assembly, string culture_string = "", string app_prefix = "")
    {      
      _mAssembly = assembly;
      _mResPrefix = app_prefix;
      // Any non-empty app_prefix pins _mResPrefix. SetLanguage will then never replace it with the assembly
      // name.
      ResFixed = (app_prefix != ""); // 이 값이 입력되었다면, 응용 프로그램이 자신의 resource 소속 url 을 만들때 사용하므로, 프로젝트 이름으로 prefix 를 만들지 않고, ResFixed 를 true 로 해둔다

      // With an empty culture no resource manager exists yet, so SetLanguage, or SelectLanguage
      // with a culture, must follow before any text is looked up.
      if (culture_string != "")
      {
        SetLanguage(culture_string);
      }      
    }
    #endregion Constructor

    #region Properties
    public Assembly Assembly
    {
      get { return _mAssembly; }
    }

    public string Culture
    {
      get { return _mCulture; }
    }

    public string ResPrefix
    {
      get { return _mResPrefix; }
    }
    #endregion Properties

    #region Methods

    /// <summary>
    /// culture_string 에 해당하는 언어를 현재 스레드의 UI culture 로 설정하고, 해당 언어의 리소스를 불러온다.
    /// culture_string 이 "" 이면 기본 culture 를 사용한다.
    /// </summary>
    /// <param name="culture_string"></param>
    public void SetLanguage(string culture_string)
    {
      if (culture_string == "")
      {
        // An empty culture falls back to "ko-KR". Resource base names are built from this exact
        // string, so the resource files must use the same hyphen form.
        _mCulture = "ko-KR";
      }
      else
      {
        _mCulture = culture_string;
      }

      // An unknown culture name throws CultureNotFoundException here, after _mCulture has already
      // taken that name.
      CultureInfo _info = new CultureInfo(_mCulture);

      // Only the UI culture is replaced below, so CurrentCulture read here is still the thread's
      // formatting culture; each call overwrites the saved value.
      _mOriginalCulture = Thread.CurrentThread.CurrentCulture;
      Thread.CurrentThread.CurrentUICulture = _info;


      // FullName starts with the simple name before the first comma. Example: simple name
      // XglCadLibrary with culture en-US gives the base name XglCadLibrary.LanguageRef.en-US.
      string[] As = _mAssembly.FullName.Split(',');
      if (!ResFixed) _mResPrefix = As[0];
      _mReM = new ResourceManager(_mResPrefix + ".LanguageRef." + _mCulture,
                _mAssembly);
    }

    /// <summary>
    /// Relocalizes the container with the culture already set.
    /// </summary>
    public void SelectLanguage(Control container)
    {
      SelectLanguage(container, "");
    }
    public void SelectLanguage(Control container, string culture_string)
    {
      // A non-empty culture_string goes through SetLanguage, so lookups use that culture's
      // resource set.
      if (culture_string != "") SetLanguage(culture_string);
      // Nothing is done while no culture has been set, because no resource manager exists then.
      if (string.IsNullOrEmpty(_mCulture)) return;
      // The UI culture is applied again on every call, not only when culture_string is given.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(_mCulture);

      try
      {
        string obj_name = container.Name;
        // An unnamed container falls back to its type's full name with "<prefix>." removed, then
        // keeps the last dot-separated segment. Example: prefix XglCadLibrary and type
        // XglCadLibrary.Forms.MainForm give Forms.MainForm, then MainForm.
        if (obj_name == "") obj_name = container.GetType().ToString().Replace(_mResPrefix + ".", "");
        string[] Objs = obj_name.Split('.');
        if (Objs.Length == 0) return;
        obj_name = Objs[Objs.Length - 1];
        // Stored before the menus and child controls are walked, since all of their keys use it as
        // the owner segment.
        _m_objName = obj_name;
        // As in the menus and controls, a missing key leaves Text as it is.
        string text = _mReM.GetString(obj_name + ".Text");
        if (!string.IsNullOrEmpty(text)) container.Text = text;
      }
      catch (Exception E)
      {
      }
      // Only a Form's MainMenuStrip is handled here; context menus, tool strips, ribbons and tips
      // need their own overloads.
      if (container is Form)
      {
        ChangeMenuItems((container as Form).MainMenuStrip);
      }

      ChangeControls(container);
    }

    public void ChangeMenuItems(MenuStrip aMenu)
    {
      if (aMenu == null)
        return;
      // A non-ToolStripMenuItem in Items, such as a separator, is skipped.
      foreach (ToolStripItem menuItem in aMenu.Items)
      {
        ToolStripMenuItem o = menuItem as ToolStripMenuItem;
        if (o == null) continue;
        try
        {
          string text = "";
          // The key pairs the owner with the item's own Name, not its menu path, so nested items
          // share one flat key space per owner.
          text = _mReM.GetString(_m_objName + "." + o.Name + ".Text");
          if (!string.IsNullOrEmpty(text)) o.Text = text;
        }
        catch (Exception E)
        {
        }
        // Submenus of any depth are handled by ChangeMenuDropDownItems.
        if (o.DropDownItems.Count > 0)
        {
          ChangeMenuDropDownItems(o.DropDownItems);
        }
      }
    }

    //contextmenustrip 에 외부 컴포넌트 또는 별도의 선언으로 해당 context menu 의 텍스트를 변경할때 사용
    public void ChangeMenuItems(ContextMenuStrip aMenu, ToolTip aToolTipContainer)
    {
      if (aMenu == null)
        return;
      foreach (ToolStripItem menuItem in aMenu.Items)
      {
        ToolStripMenuItem o = menuItem as ToolStripMenuItem;
        if (o == null) continue;
        try
        {
          string text = "";
          text = _mReM.GetString(_m_objName + "." + o.Name + ".Text");
          if (!string.IsNullOrEmpty(text)) o.Text = text;
          // The tool-tip argument only acts as a switch: when it is non-null, each item's
          // ToolTipText is also set from its ".ToolTip" key.
          if (aToolTipContainer != null)
          {
            text = _mReM.GetString(_m_objName + "." + o.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) o.ToolTipText = text;
          }
        }
        catch (Exception E)
        {
        }
        if (o.DropDownItems.Count > 0)
        {
          ChangeMenuDropDownItems(o.DropDownItems);
        }
      }
    }

    /// <summary>
    /// Pages and groups get Text and items get Caption; none of this is wrapped in try, so calling
    /// it before a culture is set throws to the caller.
    /// </summary>
    public void ChangeMenuItems(RibbonControl aContainer)
    {
      foreach (RibbonPage pg in aContainer.Pages)
      {
        string text = "";
        text = _mReM.GetString(_m_objName + "." + pg.Name + ".Text");
        if (!string.IsNullOrEmpty(text)) pg.Text = text;
        foreach (RibbonPageGroup group in pg.Groups)
        {
          text = "";
          text = _mReM.GetString(_m_objName + "." + group.Name + ".Text");
          if (!string.IsNullOrEmpty(text)) group.Text = text;
          foreach (BarItem item in group.Ribbon.Items)
          {
            text = "";
            text = _mReM.GetString(_m_objName + "." + item.Name + ".Text");
            if (text == "")  text = _mReM.GetString(_m_objName + "." + item.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) item.Caption = text;
          }
        }
      }
    }

    //ContextMenuStrip
    public void ChangeMenuDropDownItems(ToolStripItemCollection aItems)
    {
      if (aItems == null) return;
      ToolStripMenuItem item = null;

      foreach (ToolStripItem o in aItems)
      {
        try
        {
          // A separator or other non-menu item fails this cast; the exception is caught and no
          // text is set for that entry.
          item = ((ToolStripMenuItem)o);
          // As in the top-level menus, a missing key leaves Text as it is.
          string text = _mReM.GetString(_m_objName + "." + item.Name + ".Text");
          if (!string.IsNullOrEmpty(text)) item.Text = text;
        }
        catch (Exception E)
        {
        }
        if (item != null)
        {
          if (item.DropDownItems == null) continue;
          if (item.DropDownItems.Count > 0)
          {
            ChangeMenuDropDownItems(item.DropDownItems);
          }
        }
      }
    }

    //마우스 갈때 tip 변경하기 - winform 인 경우
    public void ChangeTips(Control aContainer, System.Windows.Forms.ToolTip aToolTipContainer)
    {
      foreach (Control co in aContainer.Controls)
      {
        try
        {
          string text = "";
          text = "";
          text = _mReM.GetString(_m_objName + "." + co.Name + ".ToolTip");
          // The tip is registered per control on the one shared ToolTip component. Nested controls
          // are reached by the recursion below, all with the same owner segment.
          if (!string.IsNullOrEmpty(text)) aToolTipContainer.SetToolTip(co, text);
        }
        catch (Exception E)
        {
        }
        if (co.Controls.Count > 0)
        {
          ChangeTips(co, aToolTipContainer);
        }
      }
    }

    //마우스 갈때 tip 변경하기 - devexpress bar manager, ribbone control 인 경우
    public void ChangeTips(BarManager aContainer, string owner_name = "")
    {
      // A non-empty owner_name replaces the shared owner segment for this call and for all later
      // lookups.
      if (owner_name != "") _m_objName = owner_name;
      string text = "";
      foreach (Bar manager in aContainer.Bars)
      {
        foreach (BarItem item in manager.Manager.Items)
        {
          text = _mReM.GetString(_m_objName + "." + item.Name + ".ToolTip");
          if (!string.IsNullOrEmpty(text)) item.Hint = text;
        }
      }
    }

    public void ChangeTips(RibbonControl aContainer)
    {
      string text = "";
      foreach (RibbonPage pag in aContainer.Pages)
      {
        text = _mReM.GetString(_m_objName + "." + pag.Name + ".ToolTip");
        if (!string.IsNullOrEmpty(text)) pag.KeyTip = text;
        foreach (RibbonPageGroup group in pag.Groups)
        {
          text = _mReM.GetString(_m_objName + "." + group.Name + ".ToolTip");
          if (!string.IsNullOrEmpty(text)) group.KeyTip = text;
          foreach (BarItem item in group.Ribbon.Items)
          {
            text = _mReM.GetString(_m_objName + "." + item.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) item.Hint = text;
          }
          foreach (BarItem entry in group.Ribbon.Items)
          {
            BarEditItem item2 = entry as BarEditItem;
            if (item2 == null) continue;
            text = _mReM.GetString(_m_objName + "." + item2.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) item2.Hint = text;
          }
        }
      }
    }

    public void ChangeTips(BindingNavigator aBindingNavigatorContainer)
    {
      string text = "";
      foreach (ToolStripItem o in aBindingNavigatorContainer.Items)
      {
        try
        {
          text = _mReM.GetString(_m_objName + "." + o.Name + ".ToolTip");
          // Only tips change here; item texts stay as they are.
          if (!string.IsNullOrEmpty(text)) o.ToolTipText = text;
        }
        catch (Exception E)
        {
        }
      }
    }

    public void ChangeTips(ToolStrip aToolStripContainer)
    {
      string text = "";
      foreach (ToolStripItem o in aToolStripContainer.Items)
      {
        try
        {
          text = _mReM.GetString(_m_objName + "." + o.Name + ".ToolTip");
          if (!string.IsNullOrEmpty(text)) o.ToolTipText = text;
        }
        catch (Exception E)
        {
        }
      }
    }

    public void ChangeTips(DevExpress.XtraTab.XtraTabControl aContainer)
    {
      string text = "";
      foreach (DevExpress.XtraTab.XtraTabPage o in aContainer.TabPages)
      {
        try
        {
          text = _mReM.GetString(_m_objName + "." + o.Name + ".ToolTip");
          if (!string.IsNullOrEmpty(text)) o.Tooltip = text;
        }
        catch (Exception E)
        {
        }
      }
    }

    #region XtraEditor.DataNavigator
    public void ChangeTips(DataNavigator aNavigator, string sPrefix)
    {
      try
      {
        NavigatorButtonBase navi = null;
        string sVal = "";

        // Built-in buttons use "<sPrefix>.<ButtonName>" keys with no suffix; for example, prefix
        // MainForm.nav gives MainForm.nav.First. One try covers all the buttons, so an exception
        // stops the ones after it.
        navi = aNavigator.Buttons.Append;
        sVal = _mReM.GetString(sPrefix + ".Append");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.EndEdit;
        sVal = _mReM.GetString(sPrefix + ".EndEdit");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.CancelEdit;
        sVal = _mReM.GetString(sPrefix + ".CancelEdit");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.Remove;
        sVal = _mReM.GetString(sPrefix + ".Remove");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.First;
        sVal = _mReM.GetString(sPrefix + ".First");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.Last;
        sVal = _mReM.GetString(sPrefix + ".Last");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.Prev;
        sVal = _mReM.GetString(sPrefix + ".Prev");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;
        navi = aNavigator.Buttons.Next;
        sVal = _mReM.GetString(sPrefix + ".Next");
        if (!string.IsNullOrEmpty(sVal)) navi.Hint = sVal;

        foreach (NavigatorButtonBase B in aNavigator.Buttons.CustomButtons)
        {
          // 유저 정의 Navigator 버튼은 Tag 에 명칭을 입력하자!!
          sVal = _mReM.GetString(sPrefix + "." + B.Tag?.ToString() + ".ToolTip");
          // Custom buttons use "<sPrefix>.<Tag>.ToolTip"; a null Tag concatenates as empty and
          // gives "<sPrefix>..ToolTip".
          if (!string.IsNullOrEmpty(sVal)) B.Hint = sVal;
        }
      }
      catch (Exception E)
      {
      }
    }
    #endregion XtraEditor.DataNavigator

    public void ChangeResources(LayoutControl aContainer, string sPrefix)
    {
      foreach (Object o in aContainer.Root.Items)
      {
        // Only groups directly under Root are processed, and other root-level items keep their
        // text. Each group gets its texts first, then its tips, both with sPrefix as owner.
        if (o is LayoutControlGroup)
        {
          ChangeResources((LayoutControlGroup)o, sPrefix);
          ChangeTips((LayoutControlGroup)o, sPrefix);
        }
      }
    }

    // Texts of the container's controls from "<owner>.<name>.Text", nested controls alike.
    public void ChangeControls(Control aContainer)
    {
      foreach (Control co in aContainer.Controls)
      {
        try
        {
          string text = _mReM.GetString(_m_objName + "." + co.Name + ".Text");
          if (!string.IsNullOrEmpty(text)) co.Text = text;
        }
        catch (Exception E)
        {
        }
        if (co.Controls.Count > 0)
        {
          ChangeControls(co);
        }
      }
    }

    // Texts of the group and its items from "<prefix>.<name>.Text", nested groups alike.
    public void ChangeResources(LayoutControlGroup aGroup, string sPrefix)
    {
      string text = _mReM.GetString(sPrefix + "." + aGroup.Name + ".Text");
      if (!string.IsNullOrEmpty(text)) aGroup.Text = text;
      foreach (BaseLayoutItem item in aGroup.Items)
      {
        // A nested group recurses and skips the item-text step, because its own text is set at the
        // top of that call.
        if (item is LayoutControlGroup)
        {
          ChangeResources((LayoutControlGroup)item, sPrefix);
          continue;
        }
        text = _mReM.GetString(sPrefix + "." + item.Name + ".Text");
        if (!string.IsNullOrEmpty(text)) item.Text = text;
      }
    }

    // Tips of the editors the group's items hold from "<prefix>.<name>.ToolTip", nested groups alike.
    public void ChangeTips(LayoutControlGroup aGroup, string sPrefix)
    {
      foreach (BaseLayoutItem item in aGroup.Items)
      {
        if (item is LayoutControlGroup)
        {
          ChangeTips((LayoutControlGroup)item, sPrefix);
          continue;
        }
        // Only a layout item hosting a DevExpress BaseControl gets a tip, and the key uses the
        // control's Name, not the layout item's.
        BaseControl co = (item as LayoutControlItem)?.Control as BaseControl;
        if (co == null) continue;
        string text = _mReM.GetString(sPrefix + "." + co.Name + ".ToolTip");
        if (!string.IsNullOrEmpty(text)) co.ToolTip = text;
      }
    }

    public void ChangeResources(DevExpress.XtraTab.XtraTabControl aContainer)
    {
      foreach (DevExpress.XtraTab.XtraTabPage tbPage in aContainer.TabPages)
      {
        try
        {
          // Only the page's first child is checked, with the current owner segment as the layout
          // prefix. On a page with no controls, Controls[0] throws; the exception is caught and
          // that page is skipped.
          if (tbPage.Controls[0] is LayoutControl)
          {
            ChangeResources((LayoutControl)tbPage.Controls[0], _m_objName);
          }
        }
        catch (Exception E)
        {
        }
      }
    }

    public void ChangeResources(BarManager aContainer, string owner_name = "")
    {
      string text;
      foreach (Object o in aContainer.Items)
      {
        try
        {
          if (owner_name != "") _m_objName = owner_name;
          // The four type checks are separate ifs. For a matched item, a non-empty ".ToolTip"
          // value replaces SuperTip with a new one holding only that text. The caption comes from
          // ".Text", falling back to ".ToolTip"; for example, with no Text value and ToolTip "Save
          // file", both the tip and the caption read "Save file".
          if (o is BarStaticItem)
          {
            BarStaticItem wi = (BarStaticItem)o;
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text))
            {
              DevExpress.Utils.ToolTipItem ti = new DevExpress.Utils.ToolTipItem();
              ti.Text = text;
              wi.SuperTip = new DevExpress.Utils.SuperToolTip();
              wi.SuperTip.Items.Add(ti);
            }
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".Text");
            if (string.IsNullOrEmpty(text)) text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) wi.Caption = text;
          }
          if (o is BarButtonItem)
          {
            BarButtonItem wi = (BarButtonItem)o;
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text))
            {
              DevExpress.Utils.ToolTipItem ti = new DevExpress.Utils.ToolTipItem();
              ti.Text = text;
              wi.SuperTip = new DevExpress.Utils.SuperToolTip();
              int res = wi.SuperTip.Items.Add(ti);
            }
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".Text");
            if (string.IsNullOrEmpty(text)) text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) wi.Caption = text;
          }
          if (o is BarEditItem)
          {
            BarEditItem wi = (BarEditItem)o;
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text))
            {
              DevExpress.Utils.ToolTipItem ti = new DevExpress.Utils.ToolTipItem();
              ti.Text = text;
              wi.SuperTip = new DevExpress.Utils.SuperToolTip();
              int result = wi.SuperTip.Items.Add(ti);
            }
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".Text");
            if (string.IsNullOrEmpty(text)) text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) wi.Caption = text;
          }
          if (o is BarCheckItem)
          {
            BarCheckItem wi = (BarCheckItem)o;
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text))
            {
              DevExpress.Utils.ToolTipItem ti = new DevExpress.Utils.ToolTipItem();
              ti.Text = text;
              wi.SuperTip = new DevExpress.Utils.SuperToolTip();
              wi.SuperTip.Items.Add(ti);
            }
            text = _mReM.GetString(_m_objName + "." + wi.Name + ".Text");
            if (string.IsNullOrEmpty(text)) text = _mReM.GetString(_m_objName + "." + wi.Name + ".ToolTip");
            if (!string.IsNullOrEmpty(text)) wi.Caption = text;
          }
        }
        catch (Exception E)
        {
        }

      }
    }

    public string RetString(string ID)    // 레퍼런스로 설정된 문자열값 출력
    {
      return RetString(ID, null);
    }
    /// <summary>
    /// With aList null, as the one-argument overload passes, the raw string is returned, and a
    /// missing key gives null from GetString. Otherwise the value is a composite format: "Saved {0}
    /// of {1}" with (3, 5) gives "Saved 3 of 5". Any exception, such as no resource manager, a
    /// missing key with arguments or a bad format, yields "".
    /// </summary>
    public string RetString(string ID, params object[] aList)    // 레퍼런스로 설정된 문자열값 출력
    {
      try
      {
        if (aList == null) return _mReM.GetString(ID);
        return string.Format(_mReM.GetString(ID), aList);
      }
      catch (Exception E)
      {
        return "";
      }
    }
    #endregion

    #region Properties

    public CultureInfo OriginalCulture
    {
      get
      {
        return _mOriginalCulture;
      }
    }

    public CultureInfo CurrentCulture
    {
      get
      {
        return _mCurrentCulture;
      }
    }
    #endregion
  }
}
