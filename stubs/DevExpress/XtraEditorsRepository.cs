// Stand-in for DevExpress XtraEditors.Controls and XtraEditors.Repository (editor settings, items, event args):
// the library can't be had here. Repository items hold the settings and push them to the editor that owns them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PaintStyles { Default, Light }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum CheckBoxStyle { Default, Standard, Radio, Custom, UserDefined, SvgCheckBox1, SvgRadio1, SvgRadio2, SvgStar1, SvgToggle1, Flat2 }
    public enum ProgressViewStyle { Default, Broken, Solid }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum ExceptionMode { Default, DisplayError, ThrowException, NoAction, Ignore }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Minus, Plus, Redo, Undo, Delete, OK, Search, Clear, Separator, DropDown }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class EditorButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption; }
        /// <summary>
        /// The location argument is dropped in this stub, so ImageOptions.Location keeps its
        /// default, whereas DevExpress stores the location in the button's image options.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation location, Image image)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageOptions.Image = image; }
        /// <summary>
        /// This stub ignores shortcut, the four appearance objects and toolTipAnchor, and
        /// Appearance stays a fresh object, whereas DevExpress keeps these arguments on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
            SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag,
            SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        public EditorButton(object tag, ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
            SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled, string toolTip, object tag2,
            SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind, caption, width, enabled, visible, isLeft, imageOptions, shortcut, appearance, appearanceHovered, appearancePressed, appearanceDisabled, toolTip, tag2, superTip, toolTipAnchor) { }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal Action Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public EditorButton this[string caption] => this.FirstOrDefault(b => b.Caption == caption);
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Renumber(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Renumber(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
        void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; Changed?.Invoke(); }
    }

    /// <summary>Items collection of list editors; a change refreshes the owning editor.</summary>
    public class ListItemCollection<T> : Collection<T>
    {
        internal Action Changed;
        int lockCount;
        public void AddRange(IEnumerable items) { BeginUpdate(); foreach (T i in items) Add(i); EndUpdate(); }
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (--lockCount <= 0) { lockCount = 0; Changed?.Invoke(); } }
        public void AddRange(T[] items) => AddRange((IEnumerable)items);
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Notify(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Notify(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Notify(); }
        protected override void ClearItems() { base.ClearItems(); Notify(); }
        void Notify() { if (lockCount == 0) Changed?.Invoke(); }
    }

    public class ComboBoxItemCollection : ListItemCollection<object>
    {
        /// <summary>Adds an item and returns its index.</summary>
        public new int Add(object item) { base.Add(item); return Count - 1; }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(object value) { Value = value; Description = value?.ToString(); }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void Add(string description, object value, int imageIndex) => Add(new ImageComboBoxItem(description, value, imageIndex));
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public void InvertCheckState() => CheckState = CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        public override string ToString() => Description ?? Value?.ToString();
    }
    public class CheckedListBoxItemCollection : ListItemCollection<CheckedListBoxItem>
    {
        public CheckedListBoxItem Add(object value, string description) { var i = new CheckedListBoxItem(value, description); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, bool isChecked) { var i = new CheckedListBoxItem(value, isChecked); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, CheckState state) { var i = new CheckedListBoxItem(value, null, state); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value, string description, CheckState state, bool enabled)
        { var i = new CheckedListBoxItem(value, description, state, enabled); base.Add(i); return i; }
        public CheckedListBoxItem Add(object value) { var i = value as CheckedListBoxItem ?? new CheckedListBoxItem(value); base.Add(i); return i; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public RadioGroupItem(object value, string description, bool enabled, object tag) : this(value, description, enabled) { Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }
    public class RadioGroupItemCollection : ListItemCollection<RadioGroupItem> { }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder) { }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
    }
    public class LookUpColumnInfoCollection : ListItemCollection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void Add(string fieldName) => Add(new LookUpColumnInfo(fieldName));
        /// <summary>Adds the column and returns its index.</summary>
        public new int Add(LookUpColumnInfo column) { base.Add(column); return Count - 1; }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : this(oldValue, newValue) { Cancel = cancel; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true) { }
        public CloseUpEventArgs(object value, bool accept) { Value = value; AcceptValue = accept; }
        public CloseUpEventArgs(object value, bool accept, PopupCloseMode mode) : this(value, accept) { CloseMode = mode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class InvalidValueExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText, Exception exception, object value) : base(errorText, exception) { Value = value; }
        public object Value { get; }
    }
    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText, Exception exception) { ErrorText = errorText; Exception = exception; }
        public string ErrorText { get; set; }
        public Exception Exception { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public string WindowCaption { get; set; }
        public string WindowText { get; set; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
        public bool Handled { get; set; }
    }

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor (or of a grid column's in-place editor). A change refreshes the editor that owns it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        BaseEdit owner;
        bool readOnly;
        int lockCount;
        internal RepositoryItem Attach(BaseEdit edit) { owner = edit; return this; }
        public BaseEdit OwnerEdit => owner;
        /// <summary>
        /// In this stub only the setters that call Changed refresh the owner: ReadOnly here and a
        /// few setters in subclasses. Setting properties such as NullText or BorderStyle reaches no
        /// editor, whereas DevExpress raises a properties-changed notification for almost every
        /// property set.
        /// </summary>
        protected void Changed() { if (lockCount == 0) owner?.OnPropertiesChanged(); }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed(); } }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public bool AllowMouseWheel { get; set; } = true;
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public virtual void BeginInit() => lockCount++;
        public virtual void EndInit() { if (lockCount > 0) lockCount--; Changed(); }
        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (lockCount > 0) lockCount--; Changed(); }
        public virtual string GetDisplayText(object editValue) => DisplayFormat.GetDisplayText(editValue);
        public virtual BaseEdit CreateEditor() => new TextEdit();
        /// <summary>
        /// This stub copies only ReadOnly, NullText, Appearance and the display format's type and
        /// string, whereas DevExpress's Assign copies the item's full set of settings.
        /// </summary>
        public virtual void Assign(RepositoryItem item)
        {
            ReadOnly = item.ReadOnly; NullText = item.NullText; Appearance.Assign(item.Appearance);
            DisplayFormat.FormatType = item.DisplayFormat.FormatType; DisplayFormat.FormatString = item.DisplayFormat.FormatString;
        }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Leave;
        internal void RaiseLeave(object sender) => Leave?.Invoke(sender, EventArgs.Empty);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyUp(object sender, KeyEventArgs e) => KeyUp?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public int MaxLength { get => maxLength; set { maxLength = value; Changed(); } }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        /// <summary>
        /// This stub types HideSelection as HorzAlignment, while in DevExpress it is a bool.
        /// </summary>
        public HorzAlignment HideSelection { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit();
    }

    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string name, object value) => values[name] = value;
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
        public override BaseEdit CreateEditor() => new MemoEdit();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed = Changed; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; Changed(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => new ButtonEdit();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool ShowPopupCloseButton { get; set; } = true;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) => CloseUp?.Invoke(sender, e);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = CreateItems(); Items.Changed = Changed; }
        protected virtual ComboBoxItemCollection CreateItems() => new ComboBoxItemCollection();
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItems() => new ImageComboBoxItemCollection();
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue)
            => Items.OfType<ImageComboBoxItem>().FirstOrDefault(i => Equals(i.Value, editValue))?.Description ?? base.GetDisplayText(editValue);
        public override BaseEdit CreateEditor() => new ImageComboBoxEdit();
    }

    /// <summary>Look-up settings: the rows of DataSource, shown by DisplayMember, valued by ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; Changed(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Changed(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Changed(); } }
        public string KeyMember { get => ValueMember; set => ValueMember = value; }
        public int DropDownRows { get; set; } = 7;
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public IList Rows
        {
            get
            {
                object src = dataSource;
                if (src is IListSource ls) src = ls.GetList();
                if (src is IList list) return list;
                if (src is IEnumerable e) return e.Cast<object>().ToList();
                return new object[0];
            }
        }
        public object GetValue(object row) => string.IsNullOrEmpty(valueMember) ? row : Field(row, valueMember);
        public string GetDisplayTextByRow(object row) => Convert.ToString(string.IsNullOrEmpty(displayMember) ? row : Field(row, displayMember));
        public object GetDataSourceRowByKeyValue(object keyValue) => Rows.Cast<object>().FirstOrDefault(r => Equals(GetValue(r), keyValue));
        public override string GetDisplayText(object editValue)
        {
            var row = GetDataSourceRowByKeyValue(editValue);
            return row == null ? NullText : GetDisplayTextByRow(row);
        }
        /// <summary>Reads a field of a data row (DataRowView, DataRow or object property).</summary>
        public static object Field(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return row;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(name) ? drv[name] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(name) ? dr[name] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(name, true);
            return pd?.GetValue(row);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Columns.Changed = Changed; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public void PopulateColumns()
        {
            Columns.Clear();
            var first = Rows.Cast<object>().FirstOrDefault();
            if (first != null) foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(first)) Columns.Add(new LookUpColumnInfo(pd.Name));
        }
        public override BaseEdit CreateEditor() => new LookUpEdit();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public override BaseEdit CreateEditor() => new PopupContainerEdit();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed = Changed; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool ShowButtons { get; set; } = true;
        public bool AllowMultiSelect { get; set; }
        /// <summary>
        /// In this stub, DataSource, DisplayMember and ValueMember are only stored, and
        /// GetCheckedItems reads Items alone. DevExpress instead fills the checked items from a
        /// bound DataSource.
        /// </summary>
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public EditValueTypeCollection EditValueType { get; set; }
        public int DropDownRows { get; set; } = 7;
        /// <summary>The checked items' values joined by the separator.</summary>
        public object GetCheckedItems()
            => string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit();
    }
    public enum EditValueTypeCollection { CSV, List }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public override BaseEdit CreateEditor() => new SpinEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemSpinEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public object ValueChecked { get; set; } = true;
        public CheckBoxStyle CheckBoxStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new CheckEdit();
    }
    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
        public Color SvgColorChecked { get; set; }
        public Color SvgColorUnchecked { get; set; }
        public Color SvgColorGrayed { get; set; }
    }
    public class CheckEditImageOptions
    {
        public DevExpress.Utils.Svg.SvgImage SvgImageChecked { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImageUnchecked { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.Changed = Changed; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; Changed(); } }
        public RadioGroupItemsLayout ItemsLayout { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override BaseEdit CreateEditor() => new RadioGroup();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; Changed(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public double ZoomPercent { get; set; } = 100;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color NullColor { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit();
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public Color AutomaticColor { get; set; }
        public Color NullColor { get; set; }
        public override BaseEdit CreateEditor() => new ColorEdit();
    }
    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override BaseEdit CreateEditor() => new ColorPickEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public override BaseEdit CreateEditor() => new DateEdit();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int min, max = 100;
        public int Minimum { get => min; set { min = value; Changed(); } }
        public int Maximum { get => max; set { max = value; Changed(); } }
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public override BaseEdit CreateEditor() => new ProgressBarControl();
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int min, max = 10;
        public int Minimum { get => min; set { min = value; Changed(); } }
        public int Maximum { get => max; set { max = value; Changed(); } }
        public event EventHandler ValueChanged;
        internal void RaiseValueChanged(object sender) => ValueChanged?.Invoke(sender, EventArgs.Empty);
        public override BaseEdit CreateEditor() => new TrackBarControl();
    }
    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; } = 5;
        public VertAlignment Alignment { get; set; }
        public override BaseEdit CreateEditor() => new ZoomTrackBarControl();
    }

    /// <summary>The repository items a grid or editor container holds.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public RepositoryItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }
}
