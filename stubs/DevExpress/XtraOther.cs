// Stand-in for DevExpress XtraTab, XtraNavBar, XtraVerticalGrid and the rich-edit repository item: the library can't be had here.
// Tabs are a TabControl, the navigation bar a list of links, the property grid a Windows Forms PropertyGrid.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{

    /// <summary>
    /// Imitates tab, navigation bar and property grid classes with Windows Forms controls.
    /// Collections tag each page, link or group with its owner on insert, so the owner can rebuild
    /// its visible tabs or its link list. Windows Forms events are passed on under the DevExpress
    /// event names.
    /// </summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }
        public PageAppearance Appearance { get; } = new PageAppearance();
        bool visible = true;
        internal XtraTabControl OwnerTab;
        /// <summary>Shows or hides the page's tab.</summary>
        public bool PageVisible { get => visible; set { visible = value; OwnerTab?.ShowPages(); } }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public string Tooltip { get; set; }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        protected override void InsertItem(int index, XtraTabPage item) { item.OwnerTab = owner; base.InsertItem(index, item); owner.ShowPages(); }
        protected override void RemoveItem(int index) { this[index].OwnerTab = null; base.RemoveItem(index); owner.ShowPages(); }
        protected override void ClearItems() { foreach (var p in this) p.OwnerTab = null; base.ClearItems(); owner.ShowPages(); }
        public XtraTabPage this[string name] => this.FirstOrDefault(p => p.Name == name);
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Tab control over XtraTabPages; raising SelectedPageChanging/Changed on a page switch.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage last;
        public XtraTabControl() { TabPages2 = new XtraTabPageCollection(this); }
        XtraTabPageCollection TabPages2 { get; }
        public new XtraTabPageCollection TabPages => TabPages2;
        /// <summary>Shows the tabs of the visible pages, in order, keeping the selected one.</summary>
        internal void ShowPages()
        {
            var selected = SelectedTab;
            var wanted = TabPages.Where(p => p.PageVisible).ToList();
            if (base.TabPages.Cast<TabPage>().SequenceEqual(wanted)) return;
            SuspendLayout();
            base.TabPages.Clear();
            foreach (var p in wanted) base.TabPages.Add(p);
            if (selected != null && wanted.Contains(selected)) SelectedTab = selected;
            ResumeLayout();
        }
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var c = new TabPageChangingEventArgs(last, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, c);
            e.Cancel |= c.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = last; last = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, last));
        }
        /// <summary>The tab control's own appearance (colours the designers set; painting is a renderer: kept, not drawn).</summary>
        public new Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarImage { Default, Large, Small }

    public class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Hint { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image LargeImage { get; set; }
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        /// <summary>
        /// Both events fire together on a list click here; in DevExpress LinkPressed comes when the
        /// mouse button is pressed on a link, before LinkClicked.
        /// </summary>
        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            var e = new NavBarLinkEventArgs(link);
            LinkPressed?.Invoke(this, e);
            LinkClicked?.Invoke(this, e);
        }
    }
    public class NavBarImageOptions
    {
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image LargeImage { get; set; }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public string Caption => Item.Caption;
        public bool Visible { get => Item.Visible; set => Item.Visible = value; }
        public NavBarGroup Group { get; internal set; }
        public void PerformClick() => Item.RaiseLinkClicked(this);
    }

    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) Add(l); }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
        protected override void InsertItem(int index, NavBarItemLink item) { item.Group = group; base.InsertItem(index, item); group.NavBar?.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.NavBar?.Rebuild(); }
        protected override void ClearItems() { base.ClearItems(); group.NavBar?.Rebuild(); }
    }

    public class NavBarGroup : Component
    {
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Expanded { get; set; } = true;
        public bool Visible { get; set; } = true;
        public NavBarImage GroupCaptionUseImage { get; set; }
        public NavLinkCollection ItemLinks { get; }
        public NavBarControl NavBar { get; internal set; }
        /// <summary>Adds a new item to the bar and links it in this group.</summary>
        public NavBarItemLink AddItem()
        {
            var item = new NavBarItem();
            NavBar?.Items.Add(item);
            return ItemLinks.Add(item);
        }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl bar;
        internal NavBarGroupCollection(NavBarControl bar) { this.bar = bar; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, NavBarGroup item) { item.NavBar = bar; base.InsertItem(index, item); bar.Rebuild(); }
    }
    public class NavItemCollection : Collection<NavBarItem>
    {
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class OptionsNavPane { public int ExpandedWidth { get; set; } }

    /// <summary>Navigation bar: groups of item links shown as a list; a click on a link raises its item's LinkClicked.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Controls.Add(list);
            list.Click += (s, e) => (list.SelectedItem as LinkEntry)?.Link.PerformClick();
        }
        public NavBarGroupCollection Groups { get; }
        public NavItemCollection Items { get; } = new NavItemCollection();
        public NavBarGroup ActiveGroup { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public void BeginInit() { }
        public void EndInit() => Rebuild();
        public void BeginUpdate() { }
        public void EndUpdate() => Rebuild();
        class LinkEntry
        {
            public NavBarItemLink Link;
            public override string ToString() => Link.Caption;
        }
        /// <summary>
        /// Rebuild lists the links of every visible group as one flat list. Group captions are not
        /// shown and Expanded is ignored, so a collapsed group's links still appear, unlike in the
        /// DevExpress navigation bar.
        /// </summary>
        internal void Rebuild()
        {
            list.Items.Clear();
            foreach (var g in Groups.Where(g => g.Visible))
                foreach (var l in g.ItemLinks.Where(l => l.Visible)) list.Items.Add(new LinkEntry { Link = l });
        }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort { NoSort, Alphabetical, Categorized, CategorizedAlphabetical }
    public class PGridOptionsBehavior
    {
        public PropertySort PropertySort { get; set; } = PropertySort.Categorized;
        public bool Editable { get; set; } = true;
    }
    public class PGridOptionsView
    {
        public bool ShowRootCategories { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public DefaultBoolean AllowReadOnlyRowAppearance { get; set; }
        public int FixedLineWidth { get; set; }
    }

    /// <summary>Property grid: a Windows Forms PropertyGrid over SelectedObject; a value change raises CellValueChanged.</summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        /// <summary>
        /// Rows, OptionsBehavior and OptionsView are kept but never applied. The grid shows and
        /// lets the user edit every browsable property of SelectedObject, while the DevExpress grid
        /// shows and edits only what its rows and options allow.
        /// </summary>
        public PropertyGridControl()
        {
            // FieldName carries the grid item's label, which is a property's DisplayName when one
            // is set, not the property's name.
            PropertyValueChanged += (s, e) => CellValueChanged?.Invoke(this, new Events.CellValueChangedEventArgs(e.ChangedItem?.Label, e.ChangedItem?.Value));
        }
        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        public Rows.VGridRows Rows { get; } = new Rows.VGridRows();
        public object DataSource { get => SelectedObject; set => SelectedObject = value; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public void BeginInit() { }
        public void EndInit() { }
        public event Events.CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// This stub never raises CellValueChanging; DevExpress raises it while a cell's value is
        /// being edited.
        /// </summary>
        public event Events.CellValueChangedEventHandler CellValueChanging;
    }

    public class PropertyDescriptionControl : Label
    {
        public PropertyGridControl PropertyGrid { get; set; }
        public bool AutoHeight { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public bool Expanded { get; set; }
    }
    /// <summary>What a row shows: the record's field it edits, its caption and its editor.</summary>
    public class RowProperties
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public XtraEditors.Repository.RepositoryItem RowEdit { get; set; }
    }
    /// <summary>A row with a caption that groups child rows.</summary>
    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }
        public CategoryRow(string caption) { Properties.Caption = caption; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; } = new VGridRows();
    }
    /// <summary>A row that edits one field of the grid's record.</summary>
    public class EditorRow : BaseRow
    {
        public EditorRow() { }
        public EditorRow(string fieldName) { Properties.FieldName = fieldName; }
        public RowProperties Properties { get; } = new RowProperties();
        public VGridRows ChildRows { get; } = new VGridRows();
    }
    public class VGridRows : Collection<BaseRow>
    {
        public void AddRange(BaseRow[] rows) { foreach (var r in rows) Add(r); }
        public BaseRow this[string name] => this.FirstOrDefault(r => r.Name == name);
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(string fieldName, object value) { FieldName = fieldName; Value = value; }
        public string FieldName { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraRichEdit.Forms.Design
{
    public class RepositoryItemBorderLineStyle : XtraEditors.Repository.RepositoryItemComboBox { }
}
