/*
 * A user control that pairs a multiselect calendar with a bottom-docked panel holding a "limit by
 * date" checkbox. StartDate and EndDate return the calendar selection only while the checkbox is
 * checked. Toggling the checkbox or changing the selection raises DateFilterChanged through the
 * component's Events list. The calendar is re-centered in the space above the panel whenever the
 * control or the calendar is resized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

namespace A
{
  public class DateRangeControl : XtraUserControl
  {
    private IContainer components;
    private DevExpress.XtraEditors.LabelControl separatorLabel;
    private DevExpress.XtraEditors.VistaCalendarControl calendar;
    private System.Windows.Forms.Panel optionsPanel;
    public DevExpress.XtraEditors.CheckEdit limitByDateCheckEdit;

    public DateRangeControl()
    {
      InitializeComponent();
      // The size handler is attached after InitializeComponent, so the designer's own sizing of
      // the calendar does not trigger centering before all child controls exist.
      this.calendar.SizeChanged += new EventHandler(Calendar_SizeChanged);
      // Today replaces the fixed date set by the designer.
      this.calendar.DateTime = DateTime.Today;
    }
    /// <summary>
    /// A single static key stores this event's handlers in the inherited Events list for every
    /// instance.
    /// </summary>
    private static readonly object DateFilterChangedKey = new object();
    private void Calendar_SizeChanged(object sender, EventArgs e)
    {
      this.CenterCalendar();
    }
    protected virtual void CenterCalendar()
    {
      // It centers horizontally in DisplayRectangle and vertically in the space above
      // optionsPanel; e.g. for a 390x288 control with the panel top at 242 and a 238x180 calendar:
      // X = (390-238)/2 = 76 and Y = (242-180)/2 = 31.
      Point location = new Point(DisplayRectangle.X + (DisplayRectangle.Width - this.calendar.Width) / 2, DisplayRectangle.Y + (this.optionsPanel.Top - DisplayRectangle.Y - this.calendar.Height) / 2);
      // Clamping to zero keeps the calendar's top-left corner visible when the control is smaller
      // than the calendar.
      location.X = Math.Max(0, location.X);
      location.Y = Math.Max(0, location.Y);

      this.calendar.Location = location;
    }
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      CenterCalendar();
    }
    public System.DateTime StartDate
    {
      get
      {
        // With the filter off, both bounds are MinValue, so callers should check DateFilterEnabled
        // rather than compare dates.
        if (!this.limitByDateCheckEdit.Checked)
          return System.DateTime.MinValue;
        return this.calendar.SelectionStart;
      }
    }
    public System.DateTime EndDate
    {
      get
      {
        if (!this.limitByDateCheckEdit.Checked)
          return System.DateTime.MinValue;
        return this.calendar.SelectionEnd;
      }
    }
    public bool DateFilterEnabled
    {
      get
      {
        return this.limitByDateCheckEdit.Checked;
      }
    }
    protected void OnDateFilterChanged()
    {
      // The handler is looked up when the event is raised and is null when nobody has subscribed.
      EventHandler handler = Events[DateFilterChangedKey] as EventHandler;
      if (handler != null)
        handler(this, EventArgs.Empty);
    }
    public event EventHandler DateFilterChanged
    {
      add { Events.AddHandler(DateFilterChangedKey, value); }
      remove { Events.RemoveHandler(DateFilterChangedKey, value); }
    }

    private void LimitByDateCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      this.OnDateFilterChanged();
    }
    private void Calendar_SelectionChanged(object sender, EventArgs e)
    {
      this.OnDateFilterChanged();
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.separatorLabel = new DevExpress.XtraEditors.LabelControl();
      this.calendar = new DevExpress.XtraEditors.VistaCalendarControl();
      this.limitByDateCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.optionsPanel = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.calendar.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.limitByDateCheckEdit.Properties)).BeginInit();
      this.optionsPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // separatorLabel
      // 
      this.separatorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.separatorLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.separatorLabel.LineVisible = true;
      this.separatorLabel.Location = new System.Drawing.Point(0, 0);
      this.separatorLabel.Name = "me";
      this.separatorLabel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
      this.separatorLabel.Size = new System.Drawing.Size(390, 13);
      this.separatorLabel.TabIndex = 5;
      // 
      // calendar
      // 
      this.calendar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.calendar.DateTime = new System.DateTime(2010, 7, 23, 0, 0, 0, 0);
      this.calendar.HighlightTodayCell = DevExpress.Utils.DefaultBoolean.Default;
      this.calendar.Multiselect = true;
      this.calendar.ShowWeekNumbers = false;
      this.calendar.Size = new System.Drawing.Size(238, 180);
      this.calendar.TabIndex = 3;
      this.calendar.SelectionChanged += new System.EventHandler(this.Calendar_SelectionChanged);
      // 
      // limitByDateCheckEdit
      // 
      this.limitByDateCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.limitByDateCheckEdit.Location = new System.Drawing.Point(11, 17);
      this.limitByDateCheckEdit.Name = "mh";
      this.limitByDateCheckEdit.Properties.Caption = "Limitar por Fecha";
      this.limitByDateCheckEdit.Size = new System.Drawing.Size(95, 19);
      this.limitByDateCheckEdit.TabIndex = 6;
      this.limitByDateCheckEdit.CheckedChanged += new System.EventHandler(this.LimitByDateCheckEdit_CheckedChanged);
      // 
      // optionsPanel
      // 
      this.optionsPanel.Controls.Add(this.limitByDateCheckEdit);
      this.optionsPanel.Controls.Add(this.separatorLabel);
      this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.optionsPanel.Location = new System.Drawing.Point(0, 242);
      this.optionsPanel.Name = "Opciones";
      this.optionsPanel.Size = new System.Drawing.Size(390, 46);
      this.optionsPanel.TabIndex = 7;
      // 
      // DateRangeControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.optionsPanel);
      this.Controls.Add(this.calendar);
      this.Name = "YearControl";
      this.Size = new System.Drawing.Size(390, 288);
      ((System.ComponentModel.ISupportInitialize)(this.calendar.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.limitByDateCheckEdit.Properties)).EndInit();
      this.optionsPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
