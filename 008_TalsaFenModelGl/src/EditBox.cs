using System;
using System.Drawing;

namespace TalsaFen.ModelGl
{
    /// <summary>
    /// Edit field of the construction aid: an InputTextBox on the model that shows the live value
    /// under the cursor and takes typed values. Enter raises OnBoxInput, Escape or leaving the box
    /// raises OnLoseFocus, Tab raises OnTabPressed.
    /// </summary>
    internal class EditBox
    {
        private readonly InputTextBox box;
        private bool visible;

        public event EventHandler OnBoxInput;
        public event EventHandler OnLoseFocus;
        public event EventHandler OnTabPressed;

        public EditBox(ModelDesign md, ConstructionAided aided, Font font)
        {
            box = new InputTextBox(md, aided, font);
            box.Confirmed += (s, e) => OnBoxInput?.Invoke(this, e);
            box.Canceled += (s, e) => OnLoseFocus?.Invoke(this, e);
            box.LostFocus += (s, e) => OnLoseFocus?.Invoke(this, e);
            box.TabPressed += (s, e) => OnTabPressed?.Invoke(this, e);
        }

        /// <summary>
        /// Whether the box may be shown; hiding it also parks it off screen.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value)
                {
                    box.Visible = false;
                    box.MoveOffscreen();
                }
            }
        }

        /// <summary>
        /// True when the box shows absolute (georeferenced) coordinates.
        /// </summary>
        public bool isAbsoluteBox { get; set; }

        /// <summary>
        /// True when the box edits the X coordinate (or length), false for Y (or angle).
        /// </summary>
        public bool GeorefX
        {
            get { return box.GeorefX; }
            set { box.GeorefX = value; }
        }

        public string Text
        {
            get { return box.Text; }
        }

        /// <summary>
        /// Shows the live value at the given position; while the user types the box keeps its text.
        /// </summary>
        public void Draw(int x, int y, string text, bool centered)
        {
            if (visible)
                box.ShowAt(x, y, text, centered);
        }

        /// <summary>
        /// Starts typing with the given character and moves the focus into the box.
        /// </summary>
        public void InputElement(string text)
        {
            box.Visible = true;
            box.SetText(text);
        }

        /// <summary>
        /// Ends typing, so the box follows the live value again.
        /// </summary>
        public void Visibility()
        {
            box.HidePalleteOperation();
            box.Visible = visible;
        }

        /// <summary>
        /// Ends typing and hides the box.
        /// </summary>
        public void Disable()
        {
            box.HidePalleteOperation();
            Visible = false;
        }
    }
}
