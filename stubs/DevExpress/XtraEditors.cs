// Stand-in for DevExpress XtraEditors (editors, buttons, labels, panels, forms): the library can't be had here.
// Each editor hosts the nearest Windows Forms input and keeps EditValue, Text and Properties for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress XtraEditors controls on top of Windows Forms. Each editor keeps its
    /// value in BaseEdit.EditValue and shows it in a hosted standard input through ShowValue. User
    /// input comes back through TakeUserValue, and the updating flag keeps the two paths from
    /// feeding each other. Settings live in a RepositoryItem created once per editor, and changes
    /// to it reach the editor through OnPropertiesChanged. Combo-like editors share ComboEditBase,
    /// which maps EditValue to a list index by comparing values. Skin, look-and-feel and most
    /// appearance settings are stored but mostly never drawn.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum RadioGroupItemsLayout { Default, Column, Flow }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }

    /// <summary>Base of the stand-in controls: a plain control with appearance and look-and-feel values.</summary>
    /// <summary>A component whose appearance settings controls share (the values are only held).</summary>
    public interface IStyleController { AppearanceObject Appearance { get; } }
    public class StyleController : Component, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class BaseControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The style controller, look-and-feel, tool tip controller, ToolTip and SuperTip are only
        /// held here. Unlike DevExpress, no shared appearance or skin is applied and no tip is ever
        /// shown.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class BaseStyleControl : BaseControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
    }

    public class LabelControl : BaseStyleControl
    {
        public LabelControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); }
        LabelAutoSizeMode autoSizeMode;
        /// <summary>Default and Horizontal size the label to its text; Vertical keeps the width and fits the height.</summary>
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; FitText(); } }
        public bool AutoEllipsis { get; set; }
        /// <summary>
        /// LineVisible, LineStyle, AllowHtmlString, ImageOptions and ImageAlignToText are only
        /// held. OnPaint draws plain text alone, so no line or image appears and HTML tags show as
        /// written, unlike the real label.
        /// </summary>
        public bool LineVisible { get; set; }
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public bool AllowHtmlString { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }
        public override string Text { get => base.Text; set { base.Text = value; FitText(); Invalidate(); } }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitText(); }
        void FitText()
        {
            var font = Appearance.Options.UseFont ? Appearance.Font : Font;
            if (autoSizeMode == LabelAutoSizeMode.Default || autoSizeMode == LabelAutoSizeMode.Horizontal)
                Size = TextRenderer.MeasureText(Text ?? "", font) + new Size(2, 2);
            else if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
                Height = TextRenderer.MeasureText(Text ?? "", font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height + 2;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Appearance.Options.UseFont ? Appearance.Font : Font, ClientRectangle,
                Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | (AutoEllipsis ? TextFormatFlags.EndEllipsis : 0));
        }
    }

    public class BaseButton : BaseStyleControl, IButtonControl
    {
        public DialogResult DialogResult { get; set; }
        public void NotifyDefault(bool value) { }
        public void PerformClick() => OnClick(EventArgs.Empty);
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var form = FindForm();
            if (DialogResult != DialogResult.None && form != null) form.DialogResult = DialogResult;
        }
    }

    public class SimpleButton : BaseButton
    {
        public SimpleButton() { SetStyle(ControlStyles.Selectable, true); Size = new Size(75, 23); }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        /// <summary>
        /// Only held, so the button still takes focus when this is false, unlike the real
        /// SimpleButton. PaintStyle and ButtonStyle are also only held, and OnPaint draws a system
        /// button with its text and no image.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public PaintStyles PaintStyle { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Text, Font, Focused, Enabled
                ? System.Windows.Forms.VisualStyles.PushButtonState.Normal : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) PerformClick();
        }
    }

    public class SimpleButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    public class CheckButton : SimpleButton
    {
        bool check;
        public bool Checked
        {
            get => check;
            set { if (check == value) return; check = value; CheckedChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }
        }
        public int GroupIndex { get; set; } = -1;
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e)
        {
            if (GroupIndex < 0 || !Checked) Checked = !Checked;
            if (Checked && GroupIndex >= 0 && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckButton>().Where(b => b != this && b.GroupIndex == GroupIndex))
                    other.Checked = false;
            base.OnClick(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle { get; set; }
        public bool AllowTouchScroll { get; set; }
        /// <summary>Numbers the children's tab order by their position (top to bottom, left to right).</summary>
        public void RebuildControlTabIndex()
        {
            int i = 0;
            foreach (var c in Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.Left)) c.TabIndex = i++;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Panel with its caption painted on top.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 20, 2, 2); }
        public bool ShowCaption { get; set; } = true;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 2, Width - 8, 16), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }

    public class SidePanel : Panel { public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    /// <summary>
    /// Draws nothing. LineColor and LineOrientation are only held, while the real control paints a
    /// separator line.
    /// </summary>
    public class SeparatorControl : BaseControl
    {
        public SeparatorControl() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public Color LineColor { get; set; }
        public Orientation LineOrientation { get; set; }
    }

    public class SplitterControl : Splitter
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public bool FireScrollEventOnMouseWheel { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class BaseFormIconOptions
    {
        public Image Image { get; set; }
        public Icon Icon { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// IconOptions and FormBorderEffect are only held. The form's Icon is not set from them and
        /// no shadow or glow is drawn, unlike the real XtraForm.
        /// </summary>
        public BaseFormIconOptions IconOptions { get; } = new BaseFormIconOptions();
        public FormBorderEffect FormBorderEffect { get; set; }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Only held, because every Show overload below forwards to the standard Windows Forms
        /// MessageBox. Unlike the real XtraMessageBox, there is no skinned dialog and no HTML
        /// formatting.
        /// </summary>
        public static bool AllowHtmlText { get; set; }
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(text, caption, buttons, icon, def);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) => MessageBox.Show(owner, text, caption, buttons, icon, def);
    }

    public static class XtraInputBox
    {
        public static string Show(string prompt, string title, string defaultResponse)
        {
            using (var f = new Form { Text = title, Width = 360, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var label = new Label { Text = prompt, Left = 10, Top = 10, Width = 320 };
                var box = new TextBox { Text = defaultResponse, Left = 10, Top = 35, Width = 320 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 170, Top = 70 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 255, Top = 70 };
                f.Controls.AddRange(new Control[] { label, box, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                return f.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }

    // ---------------------------------------------------------------- editors

    /// <summary>Editor base: holds the EditValue and raises the change events when it changes.</summary>
    public class BaseEdit : BaseControl
    {
        object editValue;
        RepositoryItem properties;
        internal bool updating;
        /// <summary>True while a value the user typed is taken in (the input is then left as typed).</summary>
        protected bool fromUser;
        public BaseEdit() { Size = new Size(100, 20); }
        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();
        public RepositoryItem Properties => properties ?? (properties = CreateProperties().Attach(this));
        /// <summary>Edits with the given settings (a bar or grid item's repository item) instead of its own.</summary>
        internal void UseProperties(RepositoryItem item) { properties = item.Attach(this); OnPropertiesChanged(); }
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                var changing = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, changing);
                Properties.RaiseEditValueChanging(this, changing);
                if (changing.Cancel) { ShowValue(); return; }
                editValue = changing.NewValue;
                IsModified = true;
                ShowValue();
                OnEditValueChanged();
            }
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        /// <summary>Shows the current EditValue in the hosted Windows Forms input.</summary>
        protected virtual void ShowValue() { }
        /// <summary>Takes a value the user typed or picked into EditValue.</summary>
        protected void TakeUserValue(object value)
        {
            if (updating) return;
            updating = fromUser = true;
            try { EditValue = value; } finally { updating = fromUser = false; }
        }
        /// <summary>Sets the text the control shows (Control.Text), past any override of Text.</summary>
        protected void SetControlText(string text) => base.Text = text;
        public virtual string EditorTypeName => GetType().Name;
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public virtual void Reset() => EditValue = null;
        public virtual void SelectAll() { }
        public virtual void ClosePopup() { }
        public virtual void ShowPopup() { }
        internal protected virtual void OnPropertiesChanged() { }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;
        /// <summary>A Validating handler that cancels makes the value invalid: InvalidValue is raised; Ignore lets the focus go and shows the value again.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel) return;
            var text = string.IsNullOrEmpty(ErrorText) ? "Invalid value" : ErrorText;
            var ie = new InvalidValueExceptionEventArgs(text, new Exception(text), EditValue);
            InvalidValue?.Invoke(this, ie);
            if (ie.ExceptionMode == ExceptionMode.Ignore) { e.Cancel = false; ShowValue(); }
        }
        internal bool RaiseInvalidValue(Exception ex, object value)
        {
            var e = new InvalidValueExceptionEventArgs(ex.Message, ex, value);
            InvalidValue?.Invoke(this, e);
            return e.ExceptionMode == ExceptionMode.Ignore;
        }
    }

    /// <summary>Text editor on a TextBox.</summary>
    public class TextEdit : BaseEdit
    {
        protected internal readonly TextBox Box = new TextBox { Dock = DockStyle.Fill };
        public TextEdit()
        {
            Controls.Add(Box);
            Box.TextChanged += (s, e) => { if (!updating) { base.Text = Box.Text; TakeUserValue(ParseText(Box.Text)); } };
            Box.KeyDown += (s, e) => { OnKeyDown(e); Properties.RaiseKeyDown(this, e); };
            Box.KeyPress += (s, e) => { OnKeyPress(e); Properties.RaiseKeyPress(this, e); };
            Box.KeyUp += (s, e) => { OnKeyUp(e); Properties.RaiseKeyUp(this, e); };
            Box.Leave += (s, e) => { if (!updating) ShowValue(); Properties.RaiseLeave(this); };
            Box.Click += (s, e) => OnClick(e);
            Box.DoubleClick += (s, e) => OnDoubleClick(e);
            Box.MouseDown += (s, e) => OnMouseDown(e);
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public override string Text
        {
            get => base.Text;
            set { if (Box.Text != value) Box.Text = value; else base.Text = value; }
        }
        /// <summary>Reads the typed text into a value: a number when the edit is masked or formatted as one.</summary>
        protected virtual object ParseText(string text)
        {
            var p = Properties;
            // Only the mask's type is read, to decide whether to parse a number. The mask itself
            // never limits what is typed, unlike the real editor.
            bool numeric = p.Mask.MaskType == Mask.MaskType.Numeric || p.EditFormat.FormatType == FormatType.Numeric || EditValue is decimal || EditValue is double || EditValue is int;
            if (numeric)
            {
                if (string.IsNullOrWhiteSpace(text)) return null;
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d))
                    return EditValue is double ? (object)(double)d : EditValue is int ? (object)(int)d : d;
            }
            return text;
        }
        protected override void ShowValue()
        {
            if (fromUser) { base.Text = Box.Text; return; }
            var text = EditValue == null || EditValue == DBNull.Value ? "" :
                Box.Focused ? Convert.ToString(EditValue) : Properties.DisplayFormat.GetDisplayText(EditValue);
            var was = updating; updating = true;
            try { base.Text = text; if (Box.Text != text) Box.Text = text; } finally { updating = was; }
        }
        internal protected override void OnPropertiesChanged()
        {
            Box.ReadOnly = Properties.ReadOnly;
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (Properties.PasswordChar != '\0') Box.PasswordChar = Properties.PasswordChar;
            Box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
        }
        public override void SelectAll() => Box.SelectAll();
        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        public void Copy() => Box.Copy();
        public void Cut() => Box.Cut();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Box.Multiline = true; Box.ScrollBars = ScrollBars.Vertical; Box.AcceptsReturn = true; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => Box.Lines; set => Box.Lines = value; }
    }

    /// <summary>Text editor with buttons beside it; a button click raises ButtonClick and ButtonPressed.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
        public ButtonEdit() { Controls.Add(strip); strip.BringToFront(); Box.BringToFront(); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        internal protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Box.ReadOnly |= Properties.TextEditStyle != TextEditStyles.Standard;
            strip.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var button = new Button { Text = b.Caption ?? "", Width = 20, Height = 18, Margin = Padding.Empty, Enabled = b.Enabled, Tag = b, Image = b.ImageOptions.Image };
                if (string.IsNullOrEmpty(button.Text) && button.Image == null) button.Text = b.Kind == ButtonPredefines.Ellipsis ? "…" : b.Kind == ButtonPredefines.Combo ? "▾" : "";
                var eb = b;
                button.Click += (s, e) => PerformClick(eb);
                strip.Controls.Add(button);
            }
        }
        public virtual void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public bool IsPopupOpen { get; protected set; }
        /// <summary>
        /// Returns null and is never called by ShowPopup, which only raises the Popup events; the
        /// real editor opens its popup window from here. The subclasses below show their own
        /// Windows Forms drop-downs instead.
        /// </summary>
        protected virtual Popup.PopupBaseForm CreatePopupForm() => null;
        public override void ShowPopup() { IsPopupOpen = true; Popup?.Invoke(this, EventArgs.Empty); Properties.RaisePopup(this); }
        /// <summary>The drop-down button opens the popup; other buttons raise ButtonClick.</summary>
        public override void PerformClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
            else base.PerformClick(button);
        }
        public override void ClosePopup()
        {
            if (!IsPopupOpen) return;
            IsPopupOpen = false;
            var e = new CloseUpEventArgs(EditValue);
            CloseUp?.Invoke(this, e);
            Properties.RaiseCloseUp(this, e);
            if (e.AcceptValue) EditValue = e.Value;
            Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
    }

    /// <summary>List editor on a ComboBox: the picked item's value is the EditValue.</summary>
    public abstract class ComboEditBase : PopupBaseEdit
    {
        protected readonly ComboBox Combo = new ComboBox { Dock = DockStyle.Fill };
        protected ComboEditBase()
        {
            Controls.Remove(Box);
            Controls.Add(Combo);
            Combo.BringToFront();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (updating) return;
                TakeUserValue(Combo.SelectedIndex < 0 ? null : ItemValue(Combo.SelectedIndex));
            };
            Combo.TextChanged += (s, e) => { if (!updating && Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0) TakeUserValue(Combo.Text); };
            Combo.DropDown += (s, e) => ShowPopup();
            Combo.DropDownClosed += (s, e) => ClosePopup();
            Combo.KeyDown += (s, e) => OnKeyDown(e);
            Combo.Leave += (s, e) => Properties.RaiseLeave(this);
            Combo.Click += (s, e) => OnClick(e);
        }
        public override void ShowPopup()
        {
            if (IsPopupOpen) return;
            base.ShowPopup();
            if (Combo.IsHandleCreated && !Combo.DroppedDown) Combo.DroppedDown = true;
        }
        public override void ClosePopup()
        {
            base.ClosePopup();
            if (Combo.IsHandleCreated && Combo.DroppedDown) Combo.DroppedDown = false;
        }
        protected abstract int ItemCount { get; }
        protected abstract object ItemValue(int index);
        protected abstract string ItemText(int index);
        protected virtual bool FreeText => Properties.TextEditStyle == TextEditStyles.Standard;
        protected int IndexOfValue(object value)
        {
            for (int i = 0; i < ItemCount; i++) if (Equals(ItemValue(i), value)) return i;
            return -1;
        }
        internal protected override void OnPropertiesChanged()
        {
            var was = updating; updating = true;
            try
            {
                Combo.DropDownStyle = FreeText ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Combo.Items.Clear();
                for (int i = 0; i < ItemCount; i++) Combo.Items.Add(ItemText(i));
                ShowValue();
            }
            finally { updating = was; }
        }
        protected override void ShowValue()
        {
            var was = updating; updating = true;
            try
            {
                if (Combo.Items.Count != ItemCount) OnPropertiesChanged();
                int index = IndexOfValue(EditValue);
                Combo.SelectedIndex = index;
                if (index < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = EditValue?.ToString() ?? "";
                SetControlText(index >= 0 ? Combo.Text : EditValue == null ? Properties.NullText ?? "" : EditValue.ToString());
            }
            finally { updating = was; }
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            OnSelectedIndexChanged();
        }
        protected virtual void OnSelectedIndexChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
    }

    /// <summary>Combo editor: the items of Properties.Items, the picked one is the EditValue.</summary>
    public class ComboBoxEdit : ComboEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override int ItemCount => Properties.Items.Count;
        protected override object ItemValue(int index) => Properties.Items[index];
        protected override string ItemText(int index) => Properties.DisplayFormat.GetDisplayText(Properties.Items[index]);
        public int SelectedIndex
        {
            get => IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < ItemCount ? ItemValue(value) : null;
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
            set { int i = Properties.Items.IndexOf(value); SelectedIndex = i; }
        }
        protected override void OnSelectedIndexChanged() { base.OnSelectedIndexChanged(); Properties.RaiseSelectedIndexChanged(this); }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override object ItemValue(int index) => ((ImageComboBoxItem)Properties.Items[index]).Value;
        protected override string ItemText(int index) => ((ImageComboBoxItem)Properties.Items[index]).Description;
    }

    /// <summary>Look-up editor: rows of Properties.DataSource; shows DisplayMember, EditValue is the ValueMember.</summary>
    public abstract class LookUpEditBase : ComboEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected override bool FreeText => false;
        protected override int ItemCount => Properties.Rows.Count;
        protected override object ItemValue(int index) => Properties.GetValue(Properties.Rows[index]);
        protected override string ItemText(int index) => Properties.GetDisplayTextByRow(Properties.Rows[index]);
        public int ItemIndex { get => IndexOfValue(EditValue); set => EditValue = value >= 0 && value < ItemCount ? ItemValue(value) : null; }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>
    /// Behaves exactly as LookUpEdit here: a one-column combo list of display texts. The real
    /// editor drops down a grid view instead.
    /// </summary>
    public class GridLookUpEdit : LookUpEdit { }

    /// <summary>Editor with a list of check boxes: EditValue is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true };
        readonly ToolStripDropDown drop = new ToolStripDropDown();
        public CheckedComboBoxEdit()
        {
            Box.ReadOnly = true;
            drop.Items.Add(new ToolStripControlHost(list));
            drop.Closed += (s, e) => { TakeUserValue(JoinChecked()); ClosePopup(); };
            list.ItemCheck += (s, e) => BeginInvokeSafe(() => ReadChecks());
            Box.Click += (s, e) => ShowPopup();
        }
        void BeginInvokeSafe(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        /// <summary>Opens the list of check boxes under the editor.</summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly || IsPopupOpen) return;
            list.Items.Clear();
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item.Description ?? item.Value?.ToString(), item.CheckState == CheckState.Checked);
            base.ShowPopup();
            drop.Show(this, 0, Height);
        }
        void ReadChecks()
        {
            for (int i = 0; i < list.Items.Count && i < Properties.Items.Count; i++)
                Properties.Items[i].CheckState = list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
        }
        internal string JoinChecked()
            => string.Join(Properties.SeparatorChar + " ", Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        protected override void ShowValue()
        {
            var wanted = (Convert.ToString(EditValue) ?? "").Split(Properties.SeparatorChar).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            foreach (CheckedListBoxItem item in Properties.Items) item.CheckState = wanted.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            var text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Description ?? Convert.ToString(i.Value)));
            var was = updating; updating = true;
            try { SetControlText(text); Box.Text = text; } finally { updating = was; }
        }
        public void SetEditValue(object value) => EditValue = value;
    }

    /// <summary>Editor whose popup shows Properties.PopupControl under it.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        ToolStripDropDown drop;
        protected override RepositoryItem CreateProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        public override void ShowPopup()
        {
            var control = Properties.PopupControl;
            if (control == null) return;
            base.ShowPopup();
            control.OwnerEdit = this;
            drop = new ToolStripDropDown();
            drop.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
            drop.Closed += (s, e) => ClosePopup();
            drop.Show(this, 0, Height);
        }
        public override void ClosePopup()
        {
            var d = drop; drop = null;
            base.ClosePopup();
            d?.Close();
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>Number editor: EditValue is a decimal kept within MinValue..MaxValue when a range is set.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value
        {
            get => EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            set => EditValue = value;
        }
        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                if (value != null && value != DBNull.Value && !(value is string s && s.Length == 0))
                {
                    decimal d;
                    try { d = Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
                    catch (FormatException ex) { if (!RaiseInvalidValue(ex, value)) ShowValue(); return; }
                    var p = Properties;
                    if (p.MaxValue > p.MinValue) d = Math.Max(p.MinValue, Math.Min(p.MaxValue, d));
                    if (!p.IsFloatValue) d = Math.Round(d);
                    value = d;
                }
                base.EditValue = value;
            }
        }
        protected override object ParseText(string text)
            => decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)d : text;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Up) Value += Properties.Increment;
            if (e.KeyCode == Keys.Down) Value -= Properties.Increment;
        }
    }

    public class TimeEdit : SpinEdit
    {
        public DateTime Time { get => EditValue is DateTime t ? t : DateTime.MinValue; set => base.EditValue = value; }
        /// <summary>
        /// The setter drops every value, so EditValue keeps whatever the SpinEdit constructor set,
        /// whereas the real TimeEdit stores the assigned time.
        /// </summary>
        public override object EditValue { get => base.EditValue; set { } }
    }

    /// <summary>Check box editor: EditValue is the checked state (bool).</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox check = new CheckBox { Dock = DockStyle.Fill };
        public CheckEdit()
        {
            Controls.Add(check);
            base.EditValue = false;
            check.CheckedChanged += (s, e) => TakeUserValue(check.Checked);
            check.Click += (s, e) => OnClick(e);
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => EditValue is bool b && b; set => EditValue = value; }
        public CheckState CheckState
        {
            get => EditValue is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
            set => EditValue = value == CheckState.Indeterminate ? null : (object)(value == CheckState.Checked);
        }
        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is bool || value == null ? value : (object)Equals(value, Properties.ValueChecked);
        }
        protected override void ShowValue()
        {
            var was = updating; updating = true;
            try { check.Checked = Checked; } finally { updating = was; }
        }
        internal protected override void OnPropertiesChanged() { check.Text = Properties.Caption ?? ""; check.AutoCheck = !Properties.ReadOnly; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this);
        }
        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the value of the picked item.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        public RadioGroup() { Controls.Add(panel); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        internal protected override void OnPropertiesChanged()
        {
            panel.Controls.Clear();
            panel.FlowDirection = Properties.Columns == 1 ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            foreach (RadioGroupItem item in Properties.Items)
            {
                var rb = new RadioButton { Text = item.Description, AutoSize = true, Tag = item, Enabled = item.Enabled && !Properties.ReadOnly };
                var it = item;
                rb.CheckedChanged += (s, e) => { if (rb.Checked) TakeUserValue(it.Value); };
                panel.Controls.Add(rb);
            }
            ShowValue();
        }
        protected override void ShowValue()
        {
            var was = updating; updating = true;
            try { foreach (RadioButton rb in panel.Controls) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, EditValue); }
            finally { updating = was; }
        }
        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        public event EventHandler SelectedIndexChanged;
    }

    /// <summary>Picture editor on a PictureBox: EditValue is the image.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill };
        public PictureEdit() { Controls.Add(box); box.Click += (s, e) => OnClick(e); box.DoubleClick += (s, e) => OnDoubleClick(e); box.MouseDown += (s, e) => OnMouseDown(e); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => EditValue as Image; set => EditValue = value; }
        public Utils.Menu.IDXMenuManager MenuManager { get; set; }
        protected override void ShowValue()
        {
            box.Image = EditValue as Image ?? (EditValue is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(bytes)) : null);
        }
        internal protected override void OnPropertiesChanged()
            => box.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
    }

    /// <summary>Color editor: EditValue is a Color; the button opens a ColorDialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit() { Box.ReadOnly = true; Box.Click += (s, e) => PickColor(); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
        public Color Color { get => EditValue is Color c ? c : Color.Empty; set => EditValue = value; }
        protected override void ShowValue()
        {
            Box.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            var text = Color.IsEmpty ? "" : Color.IsNamedColor ? Color.Name : $"{Color.R}, {Color.G}, {Color.B}";
            var was = updating; updating = true;
            try { Box.Text = text; SetControlText(text); } finally { updating = was; }
        }
        void PickColor()
        {
            if (Properties.ReadOnly) return;
            using (var d = new ColorDialog { Color = Color }) if (d.ShowDialog() == DialogResult.OK) Color = d.Color;
        }
        /// <summary>
        /// Opens the standard ColorDialog and closes at once, instead of the real editor's
        /// drop-down color palette.
        /// </summary>
        public override void ShowPopup() { base.ShowPopup(); PickColor(); ClosePopup(); }
    }
    public class ColorPickEdit : ColorEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemColorPickEdit();
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;
    }

    /// <summary>Date editor on a DateTimePicker: EditValue is a DateTime.</summary>
    public class DateEdit : PopupBaseEdit
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };
        public DateEdit()
        {
            Controls.Remove(Box); Controls.Add(picker); picker.BringToFront();
            picker.ValueChanged += (s, e) => TakeUserValue(picker.Value);
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override void ShowValue()
        {
            var was = updating; updating = true;
            try { if (EditValue is DateTime d && d >= picker.MinDate && d <= picker.MaxDate) picker.Value = d; SetControlText(picker.Text); } finally { updating = was; }
        }
    }

    /// <summary>Progress bar: Position within Properties.Minimum..Maximum.</summary>
    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
        public ProgressBarControl() { Controls.Add(bar); base.EditValue = 0; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get => Convert.ToInt32(EditValue ?? 0); set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        public void Increment(int value) => Position += value;
        /// <summary>
        /// Never raised here, and the bar shows no text at all. In the real control this event lets
        /// handlers set the displayed text.
        /// </summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;
        internal protected override void OnPropertiesChanged() { bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); ShowValue(); }
        protected override void ShowValue() { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position)); bar.Update(); }
    }

    /// <summary>Track bar on a TrackBar: EditValue is the int value.</summary>
    public class TrackBarControl : BaseEdit
    {
        readonly TrackBar bar = new TrackBar { Dock = DockStyle.Fill };
        public TrackBarControl() { Controls.Add(bar); base.EditValue = 0; bar.ValueChanged += (s, e) => TakeUserValue(bar.Value); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemTrackBar();
        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;
        /// <summary>The edit value as a number; one that is no number (a designer's caption) reads as the minimum, as the real control's conversion does.</summary>
        public int Value
        {
            get { try { return Convert.ToInt32(EditValue ?? 0); } catch (Exception e) when (e is FormatException || e is InvalidCastException) { return Properties.Minimum; } }
            set => EditValue = value;
        }
        internal protected override void OnPropertiesChanged() { bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); ShowValue(); }
        protected override void ShowValue()
        {
            var was = updating; updating = true;
            try { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value)); } finally { updating = was; }
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseValueChanged(this); }
        public event EventHandler ValueChanged;
    }
    public class ZoomTrackBarControl : TrackBarControl
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemZoomTrackBar();
        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)base.Properties;
    }

    public class BaseListBoxControl : BaseControl
    {
        protected readonly ListBox List = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        public BaseListBoxControl()
        {
            Controls.Add(List);
            List.SelectedIndexChanged += (s, e) => { SelectedIndexChanged?.Invoke(this, e); SelectedValueChanged?.Invoke(this, e); };
            List.DoubleClick += (s, e) => OnDoubleClick(e);
            List.MouseDown += (s, e) => OnMouseDown(e);
        }
        public ListBox.ObjectCollection Items => List.Items;
        public object DataSource { get => List.DataSource; set => List.DataSource = value; }
        public string DisplayMember { get => List.DisplayMember; set => List.DisplayMember = value; }
        public string ValueMember { get => List.ValueMember; set => List.ValueMember = value; }
        public int SelectedIndex { get => List.SelectedIndex; set => List.SelectedIndex = value; }
        public object SelectedItem { get => List.SelectedItem; set => List.SelectedItem = value; }
        public object SelectedValue { get => List.SelectedValue; set => List.SelectedValue = value; }
        public SelectionMode SelectionMode { get => List.SelectionMode; set => List.SelectionMode = value; }
        public ListBox.SelectedObjectCollection SelectedItems => List.SelectedItems;
        public void BeginUpdate() => List.BeginUpdate();
        public void EndUpdate() => List.EndUpdate();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
    }
    public class ListBoxControl : BaseListBoxControl { }
    public class ImageListBoxControl : BaseListBoxControl
    {
        public ImageListBoxControl() { Items = new ImageListBoxItemCollection(base.Items); }
        /// <summary>
        /// Only held, so items are drawn as their ToString text (Description, else Value) with no
        /// image.
        /// </summary>
        public object ImageList { get; set; }
        public new ImageListBoxItemCollection Items { get; }
    }
    public class ImageListBoxItemImageOptions : DevExpress.Utils.ImageOptions { }
    /// <summary>An item of an image list box: value, shown text (Description), image options and tag.</summary>
    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, string description, ImageListBoxItemImageOptions imageOptions, object tag)
        { Value = value; Description = description; ImageOptions = imageOptions ?? new ImageListBoxItemImageOptions(); Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public ImageListBoxItemImageOptions ImageOptions { get; }
        public object Tag { get; set; }
        public override string ToString() => Description ?? Value?.ToString() ?? string.Empty;
    }
    /// <summary>The items of an ImageListBoxControl, held in its list box.</summary>
    public class ImageListBoxItemCollection
    {
        readonly ListBox.ObjectCollection items;
        internal ImageListBoxItemCollection(ListBox.ObjectCollection items) { this.items = items; }
        public int Count => items.Count;
        public ImageListBoxItem this[int index] => (ImageListBoxItem)items[index];
        public int Add(ImageListBoxItem item) => items.Add(item);
        public void AddRange(ImageListBoxItem[] newItems) { foreach (var i in newItems) items.Add(i); }
        public void Clear() => items.Clear();
    }

    // ---------------------------------------------------------------- navigator

    public class NavigatorButtonBase
    {
        internal NavigatorButtonBase(NavigatorButtonType type) { ButtonType = type; }
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }
    public class NavigatorButton : NavigatorButtonBase { internal NavigatorButton(NavigatorButtonType type) : base(type) { } }
    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton() : base(NavigatorButtonType.Custom) { }
        public NavigatorCustomButton(int imageIndex, string hint) : this() { ImageIndex = imageIndex; Hint = hint; }
        public NavigatorCustomButton(int imageIndex, int index, bool enabled, bool visible, string hint, object tag) : this()
        { ImageIndex = imageIndex; Enabled = enabled; Visible = visible; Hint = hint; Tag = tag; }
    }
    public class NavigatorCustomButtons : Collection<NavigatorCustomButton>
    {
        public NavigatorCustomButton Add() { var b = new NavigatorCustomButton(); Add(b); return b; }
        public void AddRange(NavigatorCustomButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>Navigator buttons (append, remove, end/cancel edit, custom): a click raises ButtonClick and, unless handled, does the move.</summary>
    public class NavigatorButtonsBase
    {
        readonly Dictionary<NavigatorButtonType, NavigatorButton> buttons = new Dictionary<NavigatorButtonType, NavigatorButton>();
        internal NavigatorButtonsBase(Action<NavigatorButtonBase> defaultAction) { this.defaultAction = defaultAction; }
        readonly Action<NavigatorButtonBase> defaultAction;
        NavigatorButton Get(NavigatorButtonType t) => buttons.TryGetValue(t, out var b) ? b : buttons[t] = new NavigatorButton(t);
        public NavigatorButton First => Get(NavigatorButtonType.First);
        public NavigatorButton PrevPage => Get(NavigatorButtonType.PrevPage);
        public NavigatorButton Prev => Get(NavigatorButtonType.Prev);
        public NavigatorButton Next => Get(NavigatorButtonType.Next);
        public NavigatorButton NextPage => Get(NavigatorButtonType.NextPage);
        public NavigatorButton Last => Get(NavigatorButtonType.Last);
        public NavigatorButton Append => Get(NavigatorButtonType.Append);
        public NavigatorButton Remove => Get(NavigatorButtonType.Remove);
        public NavigatorButton Edit => Get(NavigatorButtonType.Edit);
        public NavigatorButton EndEdit => Get(NavigatorButtonType.EndEdit);
        public NavigatorButton CancelEdit => Get(NavigatorButtonType.CancelEdit);
        public NavigatorCustomButtons CustomButtons { get; } = new NavigatorCustomButtons();
        public object ImageList { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;
        internal object Owner;
        /// <summary>Does what a click on the button does: raises ButtonClick, then the default action unless handled.</summary>
        internal void Press(NavigatorButtonBase button)
        {
            if (!button.Enabled) return;
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(Owner ?? this, e);
            if (!e.Handled && button.ButtonType != NavigatorButtonType.Custom) defaultAction?.Invoke(button);
        }
        static readonly (NavigatorButtonType type, string text)[] standard =
        {
            (NavigatorButtonType.First, "|<"), (NavigatorButtonType.Prev, "<"), (NavigatorButtonType.Next, ">"), (NavigatorButtonType.Last, ">|"),
            (NavigatorButtonType.Append, "+"), (NavigatorButtonType.Remove, "-"), (NavigatorButtonType.EndEdit, "OK"), (NavigatorButtonType.CancelEdit, "X"),
        };
        /// <summary>A tool strip with the visible buttons; a click presses the button.</summary>
        internal ToolStrip CreateStrip()
        {
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false };
            // Only the eight buttons in the standard list get a button, followed by the custom
            // ones. PrevPage, NextPage and Edit never appear here even when Visible is true, while
            // the real navigator shows PrevPage and NextPage by default.
            foreach (var (type, text) in standard) Add(strip, Get(type), text);
            foreach (var b in CustomButtons) Add(strip, b, b.Hint ?? Convert.ToString(b.Tag));
            return strip;
        }
        void Add(ToolStrip strip, NavigatorButtonBase b, string text)
        {
            if (!b.Visible) return;
            var item = new ToolStripButton(text) { ToolTipText = b.Hint, Enabled = b.Enabled };
            item.Click += (s, e) => Press(b);
            strip.Items.Add(item);
        }
    }
    public class NavigatorButtons : NavigatorButtonsBase { internal NavigatorButtons(Action<NavigatorButtonBase> a) : base(a) { } }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button) { Button = button; }
        public NavigatorButtonBase Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>Data navigator over a list data source: Position moves through it; buttons append and remove rows.</summary>
    public class DataNavigator : BaseControl
    {
        readonly BindingSource source = new BindingSource();
        public DataNavigator()
        {
            Buttons = new NavigatorButtons(b =>
            {
                switch (b.ButtonType)
                {
                    case NavigatorButtonType.First: source.MoveFirst(); break;
                    case NavigatorButtonType.Prev: source.MovePrevious(); break;
                    case NavigatorButtonType.Next: source.MoveNext(); break;
                    case NavigatorButtonType.Last: source.MoveLast(); break;
                    case NavigatorButtonType.Append: source.AddNew(); break;
                    case NavigatorButtonType.Remove: if (source.Count > 0) source.RemoveCurrent(); break;
                    case NavigatorButtonType.EndEdit: source.EndEdit(); break;
                    case NavigatorButtonType.CancelEdit: source.CancelEdit(); break;
                }
            });
            Buttons.Owner = this;
            Size = new Size(240, 25);
            source.PositionChanged += (s, e) => PositionChanged?.Invoke(this, e);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The strip is built once, when the control is created. Later changes to Visible,
            // Enabled or CustomButtons are therefore not shown, unlike the real navigator, which
            // updates its buttons.
            var strip = Buttons.CreateStrip();
            strip.Dock = DockStyle.Fill;
            Controls.Add(strip);
        }
        public NavigatorButtons Buttons { get; }
        public NavigatorCustomButtons CustomButtons => Buttons.CustomButtons;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public object DataSource { get => source.DataSource; set => source.DataSource = value; }
        public string DataMember { get => source.DataMember; set => source.DataMember = value; }
        public int Position { get => source.Position; set => source.Position = value; }
        /// <summary>
        /// ShowToolTips, TextLocation and TextStringFormat are only held. No record text such as
        /// position and count is shown, unlike the real navigator; button hints still appear as
        /// tool tips whatever ShowToolTips holds.
        /// </summary>
        public bool ShowToolTips { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string TextStringFormat { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick { add => Buttons.ButtonClick += value; remove => Buttons.ButtonClick -= value; }
        public event EventHandler PositionChanged;
    }

    public class TextPopupMenu { }

    /// <summary>Calendar on a MonthCalendar: DateTime is the picked date; SelectionChanged is raised when the pick changes.</summary>
    public class VistaCalendarControl : MonthCalendar
    {
        public VistaCalendarControl() { DateChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty); }
        public DateTime DateTime { get => SelectionStart; set => SetDate(value); }
        public bool Multiselect { get => MaxSelectionCount > 1; set => MaxSelectionCount = value ? 7 : 1; }
        public DefaultBoolean HighlightTodayCell { get => ShowTodayCircle ? DefaultBoolean.True : DefaultBoolean.False; set => ShowTodayCircle = value != DefaultBoolean.False; }
        public BorderStyles BorderStyle { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public event EventHandler SelectionChanged;
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
    /// <summary>Error provider: holds the error text per control and shows it with a Windows Forms ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider();
        readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public void ClearErrors() { foreach (var c in errors.Keys.ToList()) provider.SetError(c, ""); errors.Clear(); }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>Popup window of a popup editor.</summary>
    public class PopupBaseForm : Form
    {
        public PopupBaseForm(PopupBaseEdit ownerEdit) { OwnerEdit = ownerEdit; FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; }
        public PopupBaseEdit OwnerEdit { get; }
    }
    public class PopupContainerForm : PopupBaseForm
    {
        public PopupContainerForm(PopupContainerEdit ownerEdit) : base(ownerEdit) { }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Display state of an editor (used by painters, which are no-ops here).</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public AppearanceObject Appearance => Item.Appearance;
        public UserLookAndFeel LookAndFeel => Item.LookAndFeel;
        public Rectangle Bounds { get; set; }
        public Rectangle ContentRect { get; set; }
    }
    public class ButtonEditViewInfo : BaseEditViewInfo { public ButtonEditViewInfo(RepositoryItem item) : base(item) { } }
    public class PopupBaseEditViewInfo : ButtonEditViewInfo { public PopupBaseEditViewInfo(RepositoryItem item) : base(item) { } }
    public class PopupContainerEditViewInfo : PopupBaseEditViewInfo { public PopupContainerEditViewInfo(RepositoryItem item) : base(item) { } }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseEditPainter
    {
        protected virtual void DrawText(DevExpress.Utils.Drawing.ControlGraphicsInfoArgs info) { }
    }
    public class TextEditPainter : BaseEditPainter { }
    public class ButtonEditPainter : TextEditPainter { }
}

namespace DevExpress.XtraEditors.Registrator
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }
    /// <summary>An editor type registered by name.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, Drawing.BaseEditPainter painter, bool designTimeVisible, Image image)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; Image = image; }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public Drawing.BaseEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }
    }
    public class EditorClassInfoCollection : List<EditorClassInfo>
    {
        public EditorClassInfo this[string name] => Find(i => i.Name == name);
    }
    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        /// <summary>
        /// Starts empty and nothing here adds to it, so looking up a standard editor by name
        /// returns null. The real registration list holds the built-in editors.
        /// </summary>
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}
