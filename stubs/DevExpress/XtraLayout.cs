// Stand-in for DevExpress XtraLayout (layout control, groups, items): the library can't be had here.
// The layout control places each item's control at the item's bounds, after its caption, in plain rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left; set => Left = Right = Top = Bottom = value; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static readonly Padding Empty = new Padding(0);
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
    }

    public class LayoutAppearance
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
    }

    /// <summary>An item of the layout: bounds, caption and visibility.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        string text;
        public string Name { get; set; }
        public virtual string Text { get => text ?? Name; set { text = value; Changed(); } }
        public string CustomizationFormText { get; set; }
        bool textVisible = true;
        public bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public int X { get => Location.X; set => Location = new Point(value, Location.Y); }
        public int Y { get => Location.Y; set => Location = new Point(Location.X, value); }
        public Rectangle Bounds => new Rectangle(Location, Size);
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        bool enabled = true;
        /// <summary>Enables the item (and the controls of the items it holds).</summary>
        public bool Enabled
        {
            get => enabled;
            set { enabled = value; foreach (var c in All().OfType<LayoutControlItem>().Select(i => i.Control).Where(c => c != null)) c.Enabled = value; }
        }
        /// <summary>
        /// Expanded is only stored here: layout never reads it, so a collapsed group still shows
        /// its items. DevExpress hides a collapsed group's content.
        /// </summary>
        public bool Expanded { get; set; } = true;
        public void Invalidate() => Owner?.Invalidate();
        public bool Visible => visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime;
        public bool AllowHotTrack { get; set; } = true;
        public object Tag { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.OwnerControl;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public bool IsHidden => !Visible;
        public void BeginInit() { }
        public void EndInit() { Changed(); }
        protected void Changed() => Owner?.PerformLayout();
        internal virtual IEnumerable<BaseLayoutItem> All() { yield return this; }
    }

    public class LayoutItemContainer : BaseLayoutItem { }

    public class LayoutItem : BaseLayoutItem { }

    /// <summary>Caption plus control.</summary>
    public class LayoutControlItem : LayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layout, Control control) { Control = control; layout?.Root.Items.Add(this); }
        public Control Control
        {
            get => control;
            set
            {
                control = value;
                if (value != null) value.VisibleChanged += (s, e) => { };
                Changed();
            }
        }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        /// <summary>
        /// MinSize and MaxSize are only stored here. Layout never limits an item's size by them,
        /// unlike DevExpress.
        /// </summary>
        public Size MaxSize { get; set; }
        public bool ContentVisible { get; set; } = true;
    }

    /// <summary>Blank space; its Text is kept (some forms use it as a caption), "" when none was given, never null.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        public override string Text { get => base.Text ?? ""; set => base.Text = value; }
        public EmptySpaceItem(LayoutControlGroup parent) : this() { parent?.Items.Add(this); }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
    }
    public class SimpleLabelItem : EmptySpaceItem { public SimpleLabelItem() { TextVisible = true; } }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); group.Owner?.PerformLayout(); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); group.Owner?.PerformLayout(); }
    }

    /// <summary>A group of items; its items' bounds are relative to the group.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        internal LayoutControl OwnerControl;
        public LayoutGroupItemCollection Items { get; }
        /// <summary>
        /// GroupBordersVisible is only stored here. This stub never paints a group border or group
        /// caption, whereas DevExpress draws both for a group with visible borders.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool ExpandButtonVisible { get; set; }
        /// <summary>
        /// LayoutMode is only stored here, so Flow and Table groups are laid out just like Regular
        /// ones, unlike DevExpress.
        /// </summary>
        public LayoutMode LayoutMode { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public int Count => Items.Count;
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text) { var i = new LayoutControlItem { Text = text }; Items.Add(i); return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public LayoutControlGroup AddGroup() => AddGroup("");
        public void Clear() => Items.Clear();
        public void Remove(BaseLayoutItem item) => Items.Remove(item);
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each item added before EndUpdate still starts
        /// its own layout pass. DevExpress holds those updates back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Owner?.PerformLayout();
        internal override IEnumerable<BaseLayoutItem> All() => new[] { this }.Concat(Items.SelectMany(i => i.All()));
    }
    public enum LayoutMode { Regular, Flow, Table }

    public class LayoutGroupCollection : Collection<LayoutControlGroup>
    {
        readonly TabbedControlGroup owner;
        internal LayoutGroupCollection(TabbedControlGroup owner) { this.owner = owner; }
        public void AddRange(LayoutControlGroup[] groups) { foreach (var g in groups) Add(g); }
        public LayoutControlGroup Add() { var g = new LayoutControlGroup(); Add(g); return g; }
        protected override void InsertItem(int index, LayoutControlGroup item) { item.Parent = owner; base.InsertItem(index, item); }
    }

    /// <summary>Groups shown one at a time, like tab pages.</summary>
    public class TabbedControlGroup : LayoutControlGroup
    {
        int selected;
        /// <summary>
        /// This stub paints no tab headers and lays out only the selected page, so the page can
        /// change only from code. DevExpress draws tab headers the user can click.
        /// </summary>
        public TabbedControlGroup() { TabPages = new LayoutGroupCollection(this); }
        public LayoutGroupCollection TabPages { get; }
        public int SelectedTabPageIndex
        {
            get => selected;
            set
            {
                if (value == selected || value < 0 || value >= TabPages.Count) return;
                var prev = SelectedTabPage; selected = value;
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, SelectedTabPage));
                Changed();
            }
        }
        public LayoutControlGroup SelectedTabPage { get => selected < TabPages.Count ? TabPages[selected] : null; set => SelectedTabPageIndex = TabPages.IndexOf(value); }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        internal override IEnumerable<BaseLayoutItem> All() => new[] { this }.Concat(TabPages.SelectMany(i => i.All()));
    }
    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page) { PrevPage = prevPage; Page = page; }
        public LayoutControlGroup PrevPage { get; }
        public LayoutControlGroup Page { get; }
    }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
    /// <summary>
    /// This OptionsView is empty, while the DevExpress class carries many view settings.
    /// </summary>
    public class OptionsView
    {
    }

    /// <summary>The layout control: places each visible item's control at its bounds, its caption painted before it.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, XtraEditors.IStyleController
    {
        LayoutControlGroup root;
        public LayoutControl() { Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false }; SetStyle(ControlStyles.ResizeRedraw, true); }
        public LayoutControlGroup Root { get => root; set { root = value; if (value != null) value.OwnerControl = this; PerformLayout(); } }
        public List<BaseLayoutItem> Items => root.All().ToList();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public LayoutAppearance Appearance { get; } = new LayoutAppearance();
        AppearanceObject XtraEditors.IStyleController.Appearance => Appearance.Control;
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        /// <summary>
        /// AllowCustomization is only stored here. This stub offers no customization form, unlike
        /// DevExpress.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() => PerformLayout();
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); PerformLayout(); }
        public LayoutControlGroup AddGroup(string text) => root.AddGroup(text);
        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);

        readonly HashSet<Control> hiddenByLayout = new HashSet<Control>();
        readonly List<BaseLayoutItem> placed = new List<BaseLayoutItem>();
        int TextWidth(BaseLayoutItem item)
        {
            if (!item.TextVisible || item is EmptySpaceItem && !(item is SimpleLabelItem)) return 0;
            if (item.TextSize.Width > 0) return item.TextSize.Width + item.TextToControlDistance;
            return TextRenderer.MeasureText(item.Text ?? "", Font).Width + item.TextToControlDistance;
        }

        /// <summary>Lays the visible items out: at their own bounds, or one row after another when no bounds were given.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null) return;
            var shown = new HashSet<Control>();
            placed.Clear();
            int rowY = 0;
            Place(root, Point.Empty, shown, ref rowY);
            foreach (var item in root.All().OfType<LayoutControlItem>())
                if (item.Control != null && !shown.Contains(item.Control) && item.Control.Visible) { item.Control.Visible = false; hiddenByLayout.Add(item.Control); }
            Invalidate();
        }
        void Place(LayoutControlGroup group, Point origin, HashSet<Control> shown, ref int rowY)
        {
            var items = group is TabbedControlGroup tg ? (IEnumerable<BaseLayoutItem>)(tg.SelectedTabPage == null ? new BaseLayoutItem[0] : new[] { tg.SelectedTabPage }) : group.Items;
            foreach (var item in items.Where(i => i.Visible))
            {
                var at = item.Size.IsEmpty ? new Point(0, rowY) : new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                placed.Add(item);
                if (item is LayoutControlGroup sub) { Place(sub, at, shown, ref rowY); continue; }
                if (!(item is LayoutControlItem li) || li.Control == null) continue;
                int tw = TextWidth(li);
                var size = li.Size.IsEmpty ? new Size(Math.Max(ClientSize.Width, 100), li.Control.Height) : li.Size;
                // Only Top is told apart here: every other TextLocation puts the caption to the
                // left. DevExpress can also place a caption to the right of or below its control.
                var bounds = li.TextLocation == Locations.Top
                    ? new Rectangle(at.X, at.Y + Font.Height + 2, size.Width, Math.Max(1, size.Height - Font.Height - 2))
                    : new Rectangle(at.X + tw, at.Y, Math.Max(1, size.Width - tw), size.Height);
                li.Control.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2, Math.Max(1, bounds.Width - 4), Math.Max(1, Math.Min(bounds.Height - 4, li.Control.Height > 0 && !(li.Control is ContainerControl || li.Control is Panel || li.Control is XtraGrid.GridControl) ? Math.Max(li.Control.Height, 1) : bounds.Height - 4)));
                if (!li.ContentVisible) { if (li.Control.Visible) hiddenByLayout.Add(li.Control); li.Control.Visible = false; }
                else if (hiddenByLayout.Remove(li.Control)) li.Control.Visible = true;
                shown.Add(li.Control);
                if (li.Size.IsEmpty) { li.Location = at; li.Size = size; }
                rowY = Math.Max(rowY, at.Y + size.Height);
            }
        }
        /// <summary>Paints the captions of the visible items.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (var item in placed.Where(i => i.TextVisible && !(i is LayoutControlGroup)))
            {
                if (item is EmptySpaceItem && !(item is SimpleLabelItem)) continue;
                var origin = Origin(item);
                // Captions are drawn with the layout control's own Font and ForeColor.
                // AppearanceItemCaption, Image and OptionsToolTip are never used here, unlike
                // DevExpress, which applies them.
                TextRenderer.DrawText(e.Graphics, item.Text ?? "", Font, new Rectangle(origin.X + 2, origin.Y + 2, Math.Max(1, TextWidth(item)), Font.Height + 4), ForeColor, TextFormatFlags.Left);
            }
        }
        Point Origin(BaseLayoutItem item)
        {
            var p = item.Location;
            for (var g = item.Parent; g != null && g != root; g = g.Parent) p.Offset(g.Location);
            return p;
        }
    }
}
