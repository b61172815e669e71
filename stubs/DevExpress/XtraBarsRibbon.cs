// Stand-in for DevExpress XtraBars Ribbon, Docking and Docking2010 (ribbon, gallery, dock panels, documents):
// the library can't be had here. The ribbon shows its pages' item links as tool strips; dock panels are plain panels.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Imitates the ribbon, gallery, docking and document classes with Windows Forms controls.
    /// Page, group and link collections set their owner when an item is inserted and make the
    /// ribbon rebuild its tab strip. Gallery, dock and document classes mostly just hold values,
    /// and clicks are passed on as ItemClick.
    /// </summary>
    public enum RibbonPageGroupState { Auto, Expanded, Collapsed }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this) { Changed = () => Page?.Ribbon?.Build() }; }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string KeyTip { get; set; }
        public RibbonControl Ribbon => Page?.Ribbon;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public DefaultBoolean CaptionButtonVisible { get; set; }
        public bool AllowTextClipping { get; set; } = true;
        public RibbonPageGroupState State { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public RibbonPage Page { get; internal set; }
        public BarItemLinkCollection ItemLinks { get; }
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
    }
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = page; base.InsertItem(index, item); page.Ribbon?.Build(); }
    }

    public class RibbonPage : Component
    {
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string KeyTip { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public RibbonPageGroupCollection Groups { get; }
        public RibbonControl Ribbon { get; internal set; }
    }
    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = ribbon; base.InsertItem(index, item); ribbon.Build(); }
        public RibbonPage this[string text] => this.FirstOrDefault(p => p.Text == text || p.Name == text);
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(RibbonControl r) { ItemLinks = new BarItemLinkCollection(r); }
        public BarItemLinkCollection ItemLinks { get; }
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public class RibbonMiniToolbar : Component
    {
        public RibbonMiniToolbar() { ItemLinks = new BarItemLinkCollection(this); }
        public RibbonMiniToolbar(IContainer container) : this() { container?.Add(this); }
        public BarItemLinkCollection ItemLinks { get; }
    }

    /// <summary>The ribbon: pages of groups of item links, shown as a tab strip of tool strips; clicks raise ItemClick.</summary>
    public class RibbonControl : Control, ISupportInitialize, Utils.Menu.IDXMenuManager
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly BarManager manager = new BarManager();
        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(this);
            Dock = DockStyle.Top; Height = 96;
            Controls.Add(tabs);
            tabs.SelectedIndexChanged += (s, e) => SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            manager.ItemClick += (s, e) => ItemClick?.Invoke(this, e);
        }
        public RibbonPageCollection Pages { get; }
        public BarItems Items => manager.Items;
        public RepositoryItemCollection RepositoryItems => manager.RepositoryItems;
        public BarManagerCategoryCollection Categories => manager.Categories;
        public BarManager Manager => manager;
        public int MaxItemId { get => manager.MaxItemId; set => manager.MaxItemId = value; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public BarItemLinkCollection QuickToolbarItemLinks => Toolbar.ItemLinks;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public List<RibbonMiniToolbar> MiniToolbars { get; } = new List<RibbonMiniToolbar>();
        public RibbonStatusBar StatusBar { get; set; }
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool ShowQatLocationSelector { get; set; } = true;
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public bool ShowCategoryInCaption { get; set; } = true;
        public bool AutoSizeItems { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public RibbonPage SelectedPage
        {
            get => tabs.SelectedIndex >= 0 && tabs.SelectedIndex < Pages.Count ? Pages[tabs.SelectedIndex] : null;
            set { int i = Pages.IndexOf(value); if (i >= 0 && i < tabs.TabCount) tabs.SelectedIndex = i; }
        }
        public event ItemClickEventHandler ItemClick;
        public event EventHandler SelectedPageChanged;
        bool initializing;
        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; Build(); }
        public void SetPopupContextMenu(Control control, PopupMenu menu) => manager.SetPopupContextMenu(control, menu);
        /// <summary>
        /// Build draws each visible group's links as plain tool strip items, with a separator
        /// between groups. It does not show group captions, group Enabled, page images or the quick
        /// access toolbar, all of which the DevExpress ribbon draws. A change to a page's or
        /// group's Text or Visible after it was added also does not rebuild here, while the
        /// DevExpress ribbon updates at once.
        /// </summary>
        internal void Build()
        {
            if (initializing) return;
            tabs.TabPages.Clear();
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var tab = new TabPage(page.Text);
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
                foreach (var group in page.Groups.Where(g => g.Visible))
                {
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    foreach (var link in group.ItemLinks) { link.Item.Manager = link.Item.Manager ?? manager; strip.Items.Add(link.CreateStripItem(false)); }
                }
                tab.Controls.Add(strip);
                tabs.TabPages.Add(tab);
            }
        }
    }

    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill };
        public RibbonStatusBar() { ItemLinks = new BarItemLinkCollection(this) { Changed = Build }; Dock = DockStyle.Bottom; Height = 24; Controls.Add(strip); }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        void Build() { strip.Items.Clear(); foreach (var l in ItemLinks) strip.Items.Add(l.CreateStripItem(false)); }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    // ---- gallery: items hold their images and captions; a click raises ItemClick.
    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { ImageOptions.Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Hint { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        public bool Enabled { get; set; } = true;
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public GalleryItemGroup GalleryGroup { get; internal set; }
        public SuperToolTip SuperTip { get; set; }
    }
    public class GalleryItemCollection : Collection<GalleryItem>
    {
        readonly GalleryItemGroup group;
        internal GalleryItemCollection(GalleryItemGroup group) { this.group = group; }
        public void AddRange(GalleryItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, GalleryItem item) { item.GalleryGroup = group; base.InsertItem(index, item); }
    }
    public class GalleryItemGroup
    {
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public GalleryItemCollection Items { get; }
    }
    public class GalleryItemGroupCollection : Collection<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) { foreach (var g in groups) Add(g); }
    }
    public class GalleryImageLoadOptions
    {
        public bool AsyncLoad { get; set; }
        public Size DesiredThumbnailSize { get; set; }
        public ImageContentAnimationType AnimationType { get; set; }
    }
    public class ContextButtonOptions
    {
        public Color BottomPanelColor { get; set; }
        public Color TopPanelColor { get; set; }
        public AppearanceObject Style { get; } = new AppearanceObject();
    }
    public class BaseGallery
    {
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public ContextItemCollection ContextButtons { get; } = new ContextItemCollection();
        public ContextButtonOptions ContextButtonOptions { get; } = new ContextButtonOptions();
        public GalleryImageLoadOptions OptionsImageLoad { get; } = new GalleryImageLoadOptions();
        public Size ImageSize { get; set; }
        public Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public bool ShowItemText { get; set; }
        public float ScrollSpeed { get; set; }
        public Gallery.GalleryScrollMode ScrollMode { get; set; }
        public Gallery.ItemCheckMode ItemCheckMode { get; set; }
        public bool AllowMarqueeSelection { get; set; }
        public List<GalleryItem> GetAllItems() => Groups.SelectMany(g => g.Items).ToList();
        public List<GalleryItem> GetCheckedItems() => GetAllItems().Where(i => i.Checked).ToList();
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, whereas in DevExpress they hold back
        /// layout and repainting until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// This toggles only the clicked item for any mode other than None, so SingleCheck and
        /// SingleRadio can leave several items checked. DevExpress unchecks the other items in
        /// those modes, and in radio mode a click does not uncheck the item that is already
        /// checked.
        /// </summary>
        public void ClickItem(GalleryItem item)
        {
            if (ItemCheckMode != Gallery.ItemCheckMode.None) { item.Checked = !item.Checked; ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(this, item)); }
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        }
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemEventHandler ItemCheckedChanged;
        public event GalleryItemCustomDrawEventHandler CustomDrawItemImage;
        public event GalleryFilterMenuItemClickEventHandler FilterMenuItemClick;
        public event Gallery.GalleryContextButtonCustomizeEventHandler ContextButtonCustomize;
        public event ContextItemClickEventHandler ContextButtonClick;
    }
    public class GalleryControlGallery : BaseGallery { }

    /// <summary>Gallery shown as a list view of its items; a click raises the gallery's ItemClick.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        readonly ListView view = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.LargeIcon };
        public GalleryControl()
        {
            Controls.Add(view);
            view.ItemActivate += (s, e) => { if (view.SelectedItems.Count > 0) Gallery.ClickItem((GalleryItem)view.SelectedItems[0].Tag); };
        }
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }
        public void BeginInit() { }
        public void EndInit() => Refill();
        /// <summary>
        /// The list is filled only at EndInit or when Refill is called, so items added to the
        /// gallery later stay unseen until Refill runs again. The DevExpress gallery shows them at
        /// once.
        /// </summary>
        public void Refill()
        {
            view.Items.Clear();
            foreach (var i in Gallery.GetAllItems().Where(i => i.Visible)) view.Items.Add(new ListViewItem(i.Caption) { Tag = i });
        }
    }
    public class GalleryControlClient : Panel
    {
        public GalleryControl GalleryControl { get; set; }
    }

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);
    public class GalleryItemClickEventArgs : GalleryItemEventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) : base(gallery, item) { }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
    public class GalleryItemCustomDrawEventArgs : EventArgs
    {
        public GalleryItem Item { get; set; }
        public Graphics Graphics { get; set; }
        public Rectangle Bounds { get; set; }
        public bool Handled { get; set; }
        public Utils.Drawing.GraphicsCache Cache { get; set; }
    }
    public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);
    public class GalleryFilterMenuClickEventArgs : EventArgs
    {
        public Utils.Menu.DXMenuCheckItem Item { get; set; }
        public BaseGallery Gallery { get; set; }
    }
    public delegate void GalleryFilterMenuItemClickEventHandler(object sender, GalleryFilterMenuClickEventArgs e);
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum GalleryScrollMode { Default, Smooth, ItemByItem }
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple, SingleCheckInGroup, SingleRadioInGroup, MultipleInGroup }
    public class GalleryContextButtonCustomizeEventArgs : EventArgs
    {
        public GalleryItem GalleryItem { get; set; }
        public ContextItem ContextItem { get; set; }
        public ContextItem Item => ContextItem;
    }
    public delegate void GalleryContextButtonCustomizeEventHandler(object sender, GalleryContextButtonCustomizeEventArgs e);
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class ControlContainer : Panel { }
    public class AutoHideContainer : Panel { }
    public class FloatPanel : Panel { }
    public class FloatingDockContainer : Panel { }

    public class DockPanelOptions
    {
    }

    /// <summary>A dock panel: a plain panel docked to its side of the form.</summary>
    public class DockPanel : Panel
    {
        DockingStyle dock;
        DockVisibility visibility;
        public DockPanel() { ControlContainer = new ControlContainer { Dock = System.Windows.Forms.DockStyle.Fill }; Controls.Add(ControlContainer); }
        public ControlContainer ControlContainer { get; }
        public DockManager DockManager { get; internal set; }
        public Guid ID { get; set; }
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                dock = value;
                // Float maps to DockStyle.None, which leaves the panel inside its parent;
                // DevExpress instead moves a floating panel into a window of its own.
                base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left
                    : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }
        public Size OriginalSize { get; set; }
        public Point FloatLocation { get; set; }
        public DockVisibility Visibility
        {
            get => visibility;
            // AutoHide just hides the panel here, while DevExpress collapses it to a tab on the
            // form's edge that slides out when the mouse is over it.
            set { visibility = value; Visible = value == DockVisibility.Visible; VisibilityChanged?.Invoke(this, EventArgs.Empty); }
        }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockPanel ActiveChild { get; set; }
        public bool Tabbed { get; set; }
        public double SavedSizeFactor { get; set; }
        public bool FloatVertical { get; set; }
        public string Hint { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public new void Show() => Visibility = DockVisibility.Visible;
        public new void Hide() => Visibility = DockVisibility.Hidden;
        public void Close() { var e = new CancelEventArgs(); ClosingPanel?.Invoke(this, e); if (!e.Cancel) { Hide(); ClosedPanel?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler VisibilityChanged;
        public event CancelEventHandler ClosingPanel;
        public event EventHandler ClosedPanel;
    }

    public class DockPanelCollection : Collection<DockPanel>
    {
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) Add(p); }
        public DockPanel this[string name] => this.FirstOrDefault(p => p.Name == name);
    }

    /// <summary>Holds the dock panels of a form.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public DockPanelCollection Panels => RootPanels;
        public List<string> TopZIndexControls { get; } = new List<string>();
        public object Images { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public void BeginInit() { }
        /// <summary>
        /// EndInit only links the panels back to this manager and never puts root panels on Form or
        /// docks them, which the DevExpress manager does itself.
        /// </summary>
        public void EndInit() { foreach (var p in RootPanels) p.DockManager = this; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class ControlContainer : Panel { }
    public class DocumentWindow : Form { }
    /// <summary>Document manager over an MDI form: documents are its MDI children.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }
        public Form MdiParent { get; set; }
        public Views.BaseView View { get; set; }
        public List<Views.BaseView> ViewCollection { get; } = new List<Views.BaseView>();
        public Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public DefaultBoolean ShowThumbnailsInTaskBar { get; set; }
        public void BeginInit() { }
        /// <summary>
        /// EndInit is empty here, so the MDI children stay ordinary MDI windows, whereas DevExpress
        /// with a TabbedView shows them as tabs.
        /// </summary>
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseDocument
    {
        public Control Control { get; set; }
        public Form Form => Control as Form;
        public string Caption { get; set; }
    }
    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
    }
    public enum FloatingDocumentContainer { Default, SingleDocument, DocumentsHost }
    public class BaseView : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public FloatingDocumentContainer FloatingDocumentContainer { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : Docking2010.Views.BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer container) { container?.Add(this); }
    }
}


namespace DevExpress.XtraBars.Alerter
{
    public class AlertFormService { }
}

namespace DevExpress.XtraBars.ToolbarForm
{
    public class ToolbarFormControl : Control { }
    public class ToolbarForm : XtraEditors.XtraForm { }
}
