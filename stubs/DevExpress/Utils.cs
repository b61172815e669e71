// Stand-in for DevExpress (Utils, LookAndFeel, Skins, Drawing, Data): the library can't be had here.
// Appearance, skins and look-and-feel only hold their values; nothing is painted by them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum SvgImageColorizationMode { Default, None, CommonPalette, Full }
    public enum ContextItemPanel { Top, Bottom, Left, Right, Center }
    public enum ContextItemPosition { Default, Near, Center, Far }
    public enum ContextItemVisibility { Auto, Visible, Hidden }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum ImageContentAnimationType { None, Appear, Expand, SegmentedFade, Slide }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; } = Control.DefaultFont;
        Font font;
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public Font Font { get => font ?? DefaultFont; set => font = value; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public void Assign(AppearanceObject source)
        {
            BackColor = source.BackColor; BackColor2 = source.BackColor2; ForeColor = source.ForeColor;
            BorderColor = source.BorderColor; Image = source.Image; font = source.font;
        }
        public void Reset() { BackColor = BackColor2 = ForeColor = BorderColor = Color.Empty; font = null; Image = null; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
            => e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }

    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        readonly ImageList list = new ImageList();
        /// <summary>
        /// Setting ImageStream loads no images in this stub, and Images keeps only key names,
        /// unlike DevExpress, where the stream fills the collection with its images.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public Color TransparentColor { get => list.TransparentColor; set => list.TransparentColor = value; }
        public Size ImageSize { get => list.ImageSize; set => list.ImageSize = value; }
    }

    /// <summary>The key names of a collection's images by index; a name may be set before its image comes from the stream.</summary>
    public class ImageCollectionImages
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) { keys[index] = name; }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Svg.SvgImage SvgImage { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class ToolTipTitleItem : ToolTipItem { }

    /// <summary>The items of a super tip; adding returns the item's index.</summary>
    public class ToolTipItemCollection : System.Collections.ObjectModel.Collection<ToolTipItem>
    {
        public new int Add(ToolTipItem item) { base.Add(item); return Count - 1; }
        public ToolTipItem Add(string text) { var item = new ToolTipItem { Text = text }; base.Add(item); return item; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents);
        }
    }
    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public object SelectedObject { get; set; }
        public Control SelectedControl { get; set; }
        public bool Show { get; set; } = true;
    }
    /// <summary>What a tool tip shows and where.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        readonly ToolTip tip = new ToolTip();
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public void SetToolTip(Control control, string text) => tip.SetToolTip(control, text);
        public void ShowHint(string text, Control control, ToolTipLocation location)
        {
            var e = new ToolTipControllerShowEventArgs { ToolTip = text, SelectedControl = control };
            BeforeShow?.Invoke(this, e);
            if (e.Show) { tip.Show(e.ToolTip, control); shownOn = control; }
        }
        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            BeforeShow?.Invoke(this, e);
            if (e.Show && e.SelectedControl != null) { tip.Show(e.ToolTip, e.SelectedControl); shownOn = e.SelectedControl; }
        }
        /// <summary>Shows the info's text (or its super tip's text) at its point on the screen.</summary>
        public void ShowHint(ToolTipControlInfo info)
        {
            var text = info.SuperTip != null ? string.Join("\n", info.SuperTip.Items.OfType<ToolTipItem>().Select(i => i.Text)) : info.Text;
            var e = new ToolTipControllerShowEventArgs { ToolTip = text, SuperTip = info.SuperTip, SelectedObject = info.Object, SelectedControl = Form.ActiveForm };
            BeforeShow?.Invoke(this, e);
            if (e.Show && e.SelectedControl != null) { var at = info.Object is Point p ? e.SelectedControl.PointToClient(p) : Point.Empty; tip.Show(e.ToolTip, e.SelectedControl, at); shownOn = e.SelectedControl; }
        }
        Control shownOn;
        public void HideHint() { if (shownOn != null) tip.Hide(shownOn); shownOn = null; }
    }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    public class ContextItemAlignmentOptions
    {
        public ContextItemPanel Panel { get; set; }
        public ContextItemPosition Position { get; set; }
    }
    public class ContextItem
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public bool Checked { get; set; }
        public ContextItemVisibility Visibility { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ContextItemAlignmentOptions AlignmentOptions { get; } = new ContextItemAlignmentOptions();
        public AppearanceObject AppearanceNormal { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHover { get; } = new AppearanceObject();
        public Image Glyph { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }
    public class ContextButton : ContextItem { }
    public class CheckContextButton : ContextItem { }
    public class ContextItemCollection : List<ContextItem> { }
    public class ContextItemClickEventArgs : EventArgs
    {
        public ContextItemClickEventArgs(ContextItem item, object dataItem) { Item = item; DataItem = dataItem; }
        public ContextItem Item { get; }
        public object DataItem { get; }
    }
    public delegate void ContextItemClickEventHandler(object sender, ContextItemClickEventArgs e);
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        public SvgImage() { }
        /// <summary>
        /// The stream here and the path below are ignored, so every SvgImage in this stub is empty
        /// with Width and Height 0, unlike DevExpress, which reads the SVG from them.
        /// </summary>
        public SvgImage(System.IO.Stream stream) { }
        public static SvgImage FromFile(string path) => new SvgImage();
        public static SvgImage FromStream(System.IO.Stream stream) => new SvgImage(stream);
        public Image Render(object palette) => null;
        public double Width { get; set; }
        public double Height { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, Squeeze, StretchHorizontal, StretchVertical, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    /// <summary>What a painter draws with (painters are no-ops here).</summary>
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo ViewInfo { get; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; }
    }
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        /// <summary>
        /// Dispose does nothing in this stub, unlike DevExpress, where the cache releases the
        /// drawing resources it created.
        /// </summary>
        public void Dispose() { }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; } = "";
        /// <summary>
        /// The name is only stored in this stub and paletteName below is ignored, unlike
        /// DevExpress, which applies the skin to the controls that use this look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
        public void SetSkinStyle(string skinName, string paletteName) { SkinName = skinName; }
        public DXSkinColors DXSkinColors => DXSkinColors.Instance;
    }
    public class DXSkinColors
    {
        internal static readonly DXSkinColors Instance = new DXSkinColors();
        public static class ForeColors
        {
            public static Color Information => SystemColors.HotTrack;
            public static Color Warning => Color.DarkOrange;
            public static Color Question => SystemColors.ControlText;
        }
    }
}

namespace DevExpress.Skins
{
    /// <summary>A skin's named colors: the system colors of the same role.</summary>
    public class Skin
    {
        public SkinColors Colors { get; } = new SkinColors();
    }
    public class SkinColors
    {
        public Color this[string name] => name == "ControlText" ? SystemColors.ControlText : name == "Control" ? SystemColors.Control
            : name == "Window" ? SystemColors.Window : name == "WindowText" ? SystemColors.WindowText : name == "Highlight" ? SystemColors.Highlight : Color.Empty;
    }
    public static class CommonSkins
    {
        /// <summary>
        /// Each call returns a new Skin whatever the argument is, unlike DevExpress, which returns
        /// the skin of the given look and feel.
        /// </summary>
        public static Skin GetSkin(object lookAndFeel) => new Skin();
    }
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        /// <summary>
        /// Both methods do nothing in this stub, unlike DevExpress, which turns on skin painting
        /// for forms and for MDI forms.
        /// </summary>
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>
    /// Register does nothing in this stub, unlike DevExpress, where it registers the bonus skins so
    /// they can be chosen by name.
    /// </summary>
    public class BonusSkins { public static void Register() { } }
}

namespace DevExpress.Drawing
{
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum DXGraphicsUnit { World, Display, Pixel, Point, Inch, Document, Millimeter }
    public class DXFontAdditionalProperty
    {
        public DXFontAdditionalProperty(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }
    public class DXFont
    {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) : this(name, size, style, DXGraphicsUnit.Point) { }
        public DXFont(string name, float size, DXFontStyle style, DXGraphicsUnit unit, params DXFontAdditionalProperty[] props)
        { Name = name; Size = size; Style = style; Unit = unit; }
        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }
        public DXGraphicsUnit Unit { get; }
        public bool Bold => (Style & DXFontStyle.Bold) != 0;
        public bool Italic => (Style & DXFontStyle.Italic) != 0;
        public static implicit operator DXFont(Font f) => f == null ? null : new DXFont(f.Name, f.SizeInPoints, (DXFontStyle)(int)f.Style);
        public static implicit operator Font(DXFont f) => f == null ? null : new Font(f.Name, f.Size, (FontStyle)(int)f.Style, (GraphicsUnit)(int)f.Unit);
    }
    public class DXMargins
    {
        public DXMargins() { }
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}

namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind { Custom = 0, Letter = 1, A3 = 8, A4 = 9, A5 = 11 }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public class CustomSummaryEventArgs : EventArgs
    {
        public object Item { get; set; }
        public int RowHandle { get; set; }
        /// <summary>
        /// Always returns null in this stub, unlike DevExpress, which returns the named field's
        /// value for the current row.
        /// </summary>
        public object GetValue(string fieldName) => null;
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu manager that editors can show their menus with.</summary>
    public interface IDXMenuManager { }
    /// <summary>Popup menu: its items are shown in a ContextMenuStrip; a click raises the item's Click.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        internal virtual ToolStripItem ToToolStrip()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            item.Click += (s, e) => PerformClick();
            return item;
        }
    }
    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption) { Checked = check; Image = image; if (checkedChanged != null) CheckedChanged += checkedChanged; }
        bool check;
        public bool Checked { get => check; set { if (check == value) return; check = value; CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler CheckedChanged;
        internal override ToolStripItem ToToolStrip()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Checked = Checked, Tag = this };
            item.Click += (s, e) => { Checked = !Checked; PerformClick(); };
            return item;
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source) action(item);
        }
        /// <summary>Removes every item that matches the predicate.</summary>
        public static void Remove<T>(this ICollection<T> source, Func<T, bool> predicate)
        {
            foreach (var item in source.Where(predicate).ToList()) source.Remove(item);
        }
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>Filter criteria. Nothing is called on it: it keeps the namespace that a built file's using names.</summary>
    public abstract class CriteriaOperator { }
}
