using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaFen.ModelGl
{
  internal class InputTextBox : TextBox
  {
    /// <summary>
    /// Creates a TextBox used to retrieve values from the user.
    /// </summary>
    /// <param name="parent">
    /// Parent control for the TextBox.
    /// </param>
    /// <param name="aided">
    /// Instance of ConstructionAided tool that will use the TextBox to get typed values from user.
    /// </param>
    /// <param name="font">
    /// Font for the text in the TextBox.
    /// </param>
    public InputTextBox(Control parent, ConstructionAided aided, Font font)
    {
      _aided = aided;
      this.BorderStyle = BorderStyle.None;
      // Builds a new font from family and size only, so style such as bold from the given font is
      // dropped.
      this.Font = new Font(font.FontFamily, font.Size);
      this.Size = new Size(120, 14);
      this.HideSelection = false;
      this.AutoSize = false;
      parent.Controls.Add(this);
      this.Visible = false;
      // The box is parked outside the parent until ShowAt places it, so it never flashes at the
      // origin.
      MoveOffscreen();
      // Reading Handle forces window creation; the Graphics is kept for MeasureString and is not
      // released in this class.
      _graphics = Graphics.FromHwnd(this.Handle);
    }

    private ConstructionAided _aided;

    private Graphics _graphics;

    private bool _typing;

    /// <summary>
    /// Indicates whether the TextBox is marked as being in use.
    /// <para>By default a TextBox is not in use.</para>
    /// </summary>
    public bool InUse
    {
      get { return _inUse; }
      set { _inUse = value; }
    }

    private bool _inUse;

    /// <summary>
    /// Puts the TextBox behind the parent control top-left corner partially offscreen 
    /// to hide it from user until is setup.
    /// </summary>
    public void MoveOffscreen()
    {
      this.Location = new Point(-400, -40);
    }

    /// <summary>
    /// Defines the TextBox size.
    /// </summary>
    /// <param name="text">
    /// String printed into the TextBox.
    /// </param>
    public void FitToText(string text)
    {
      System.Drawing.SizeF textSize = _graphics.MeasureString(text, this.Font);
      // Adds 10% to each side so typed text is not clipped, e.g. a 100x12 measure gives 110x13.
      this.Size = new Size((int)(textSize.Width * 1.1), (int)(textSize.Height * 1.1));
    }
    
    /// <summary>
    /// Shows the TextBox near the mouse cursor.
    /// </summary>
    /// <param name="x">
    /// Horizontal screen coordinate of the TextBox.
    /// </param>
    /// <param name="y">
    /// Vertical screen coordinate of the TextBox.
    /// </param>
    /// <param name="text">
    /// Initial text printed into the TextBox.
    /// </param>
    /// <param name="centered">
    /// Utilizzato per centrare la TextBox rispetto al punto in cui si trova il mouse, indispensabile per spostare ancora più precisamente i textbox.
    /// </param>
    public void ShowAt(int x, int y, string text, bool centered = false)
    {
      // While the user is typing, mouse-driven calls must not move the box or overwrite the input;
      // HidePalleteOperation releases it.
      if (!_typing)
      {
        this.Visible = true;
        FitToText(text);
        this.Location = centered ? new Point(x - (int)(this.Size.Width * .5), y - (int)(this.Size.Height * .5)) : 
          new Point(x, y);
        this.Text = text;
        this.SelectionStart = 0;
        this.SelectionLength = text.Length;
      }
    }
    
    /// <summary>
    /// Defines the text printed into the TextBox.
    /// </summary>
    /// <param name="text">
    /// Text printed into the TextBox.
    /// </param>
    public void SetText(string text)
    {
      // Marks typing so later ShowAt calls leave the box alone; the caret is placed after the
      // text.
      _typing   = true;
      Focus();
      Text  = text;
      Select(Text.Length, 0);
    }

    /// <summary>
    /// Releases the TextBox from the typing state.
    /// </summary>
    public void HidePalleteOperation()
    {
      _typing = false;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Confirmed fires only for text that parses as a double under the current culture;
        // otherwise the text is reselected and a beep plays.
        if (double.TryParse(this.Text, out double value))
        {
          this.Confirmed?.Invoke(this, EventArgs.Empty);
        }
        else
        {
          this.SelectAll();
          System.Media.SystemSounds.Hand.Play();
        }
        
        // Suppressing the key stops the TextBox beep and any default button on the form from
        // acting on Enter.
        e.Handled = e.SuppressKeyPress = true;
      }
      else if (e.KeyCode == Keys.Escape)
      {
        this.Canceled?.Invoke(this, EventArgs.Empty);
        e.Handled = e.SuppressKeyPress = true;
      }
      else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
      {
				// Up and Down are swallowed so the caret does not move.
				e.Handled = true;
			}
			else
				base.OnKeyDown(e);
		}

    public System.EventHandler Confirmed;

    public System.EventHandler Canceled;

    public System.EventHandler TabPressed;

    protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
    {
      // Tab is caught in preview because it would otherwise move focus before OnKeyDown runs.
      if (e.KeyCode == Keys.Tab)
      {
        this.TabPressed?.Invoke(this, EventArgs.Empty);
      }
      base.OnPreviewKeyDown(e);
    }

    private bool _georefX = true;

    /// <summary>
    /// Indica un suggerimento di codice sulla parte X della coordinata da inserire.
    /// </summary>
    public bool GeorefX
    {
      get { return _georefX; }
      set { _georefX = value; }
    }
  }
}
