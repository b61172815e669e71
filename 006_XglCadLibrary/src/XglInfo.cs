/*
 * Builds a screen overlay from a list of items (text lines, bitmaps and background boxes) placed
 * at an offset from a corner of the CAD model's viewport. XglInfo owns the list and walks it top
 * to bottom, reversing it when the overlay is bottom-aligned so the first item still ends up on
 * top. OpenGlDrawing draws through the model's render context in two passes chosen by justbox: one
 * for background boxes, one for text and textured bitmap quads. Drawing paints text with
 * System.Drawing at a position the caller sets through GdiPosition, and Height and GetHeight
 * measure the stack by the same spacing rule used while drawing.
 */
using XglCadLibrary.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using devDept.Eyeshot.Control;
using devDept.Graphics;
using XglCadLibrary.Utility;

namespace XglCadLibrary
{
    /// <summary>
    /// Common base for overlay entries; the renderers pick behaviour by testing an item's concrete
    /// subtype.
    /// </summary>
    [Serializable]
    public class XglInfoItem : XglGDI
    {
        public XglInfoItem(){}
    }

    [Serializable]
    public class XglInfoTextItem : XglInfoItem
    {
        /// <summary>
        /// Color is set to Transparent here, which the renderers read as "use the overlay's default
        /// colour"; a different Font reference overrides the overlay's font.
        /// </summary>
        public XglInfoTextItem(string txt, System.Drawing.Color color, System.Drawing.Font font)
        {
            Text = txt;
            Color = Color.Transparent;
            Font = font;
        }
        public string Text { get; set; }
        public System.Drawing.Color Color { get; set; }
        public System.Drawing.Font Font { get; set; }
    }

    [Serializable]
    public class XglInfoBitmapItem : XglInfoItem
    {        
        /// <summary>
        /// Context used by the last Refresh; Texture is the GPU copy of Bitmap that the OpenGL pass
        /// binds.
        /// </summary>
        RenderContextBase _graphicsContext = null;
        Bitmap _bitmap;
        public TextureBase Texture = null;

        public XglInfoBitmapItem(Bitmap bmp, RenderContextBase renderContext)
        {
            Bitmap = bmp;
            Refresh(renderContext);
        }

        /// <summary>
        /// Scale Bitmap
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="renderContext"></param>
        /// <param name="size"></param>
        public XglInfoBitmapItem(Bitmap bmp, RenderContextBase renderContext, int size)
        {
            // Stretches the source to a size-by-size square, so a 64x32 bitmap with size 16
            // becomes 16x16 and loses its aspect ratio.
            Bitmap scaledImg = new Bitmap(bmp, new Size(size, size));            
            Bitmap = scaledImg;
            Refresh(renderContext);
        }

        public Bitmap Bitmap 
        { 
            get 
            { 
                return _bitmap; 
            }
            set
            {
                _bitmap = value;
            }
        }

        /// <summary>
        /// Rebuilds Texture from the current Bitmap; the old texture is released only after the
        /// context is made current, because a GL texture belongs to the context that is current
        /// when it is deleted.
        /// </summary>
        public void Refresh(RenderContextBase renderContext)
        {
            _graphicsContext = renderContext;
            if (Texture != null)
            {
                _graphicsContext.MakeCurrent();
                Texture.Dispose();
            }
            Texture = _graphicsContext.CreateTexture2D(Bitmap.ToByteArray(), textureFilteringFunctionType.Linear, textureFilteringFunctionType.Linear, true, false, true, true);
        }
    }

    [Serializable]
    public class XglInfoBackBoxItem : XglInfoItem
    {
        /// <summary>
        /// Point is the box's offset from the overlay anchor, in the same pixel units as Width and
        /// Height.
        /// </summary>
        public XglInfoBackBoxItem(Point point, int height, int width, Color backColor)
        {
            BackColor = backColor;
            Point = point;            
            Height = height;
            Width = width;
        }
        public Color BackColor { get; private set; }
        public Point Point { get; private set; }
        public int Height { get; private set; }
        public int Width { get; private set; }
    }

    [Serializable]
    public class XglInfo : XglGDI
    {
        /// <summary>
        /// _position is the offset measured from the model's right or left edge and top or bottom
        /// edge, as chosen by _alignright and _aligntop; _linespace scales the font height into the
        /// line step.
        /// </summary>
        protected XglDrawBox _drawbox;
        protected bool _alignright = true;
        protected bool _aligntop = true;
        protected Point _position;
        private Point _gdi_position;
        protected Font _font = new Font("Tahoma", 8.0F);
        protected double _linespace = 0.9;
        private bool _visible = true;


        /// <summary>
        /// List order is display order from the top; OpenGlDrawing and Drawing reverse it
        /// themselves for bottom alignment.
        /// </summary>
        public List<XglInfoItem> Items { get; private set; } = new List<XglInfoItem>();

        public XglInfo(){}

        // minimum support ctor
        public XglInfo(XglDrawBox dbox, Point pt)
        {
            _drawbox = dbox;
            _position = pt;
        }

        // support extend ctor
        public XglInfo(XglDrawBox dbox, Point pt, Font fnt, bool alignr = true, double lspace = 0.9)
        {
            _drawbox = dbox;
            _position = pt;
            _font = fnt;
            _alignright = alignr;
            _linespace = lspace;
        }

        public Point GdiPosition
        {
            get { return _gdi_position; }
            set { _gdi_position = value; }
        }

        public int Order { get; set; }

        /// <summary>
        /// True (the default) when the overlay is drawn in full on top of the legend; false draws
        /// only its background boxes, beneath the legend.
        /// </summary>
        public bool ProcessUI { get; set; } = true;

        public Font Font
        {
            get { return _font; }
        }

        /// <summary>
        /// Setting this or AlignTop refreshes the model through _drawbox, so it needs an instance
        /// built with a draw box; the parameterless constructor leaves _drawbox null and the setter
        /// would then throw.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                _drawbox.CADFrame.Model.Refresh();
            }
        }

        public bool AlignTop
        {
            get { return _aligntop; }
            set
            {
                _aligntop = value;
                _drawbox.CADFrame.Model.Refresh();
            }
        }

        /// <summary>
        /// Text items add one line step computed from the overlay font, even when the item has its
        /// own font; bitmaps add their height plus deltay; boxes add nothing. Example: font height
        /// 13 and factor 0.9 give a step of (int)11.7 = 11 and deltay = -2, so two text lines and a
        /// 32-pixel bitmap sum to 11 + 11 + 30 = 52.
        /// </summary>
        public int Height
        {
            get
            {
                int txtheight = _font.Height;
                int linespace = (int)((double)txtheight * _linespace);
                int deltay = linespace - txtheight;

                int height = 0;
                foreach (XglInfoItem item in Items)
                {
                    if (item is XglInfoTextItem)
                        height += linespace;
                    else if (item is XglInfoBitmapItem)
                        height += (item as XglInfoBitmapItem).Bitmap.Height + deltay;
                }
                return height;
            }
        }

        public int Distance
        {
            get { return _position.Y; }
        }

        public Point Position
        {
            get { return _position; }
        }

        // ----- OPENGL SECTION -----

        internal void OpenGlDrawing(RenderContextBase renderctx, bool justbox = false)
        {
            // The caller runs this twice: justbox true paints the background boxes, and justbox
            // false paints text and images over them. Nothing is drawn while hidden.
            if (!Visible)
                return;

            int txtheight = _font.Height;
            int linespace = (int)((double)txtheight * _linespace);
            int deltay = linespace - txtheight;

            // Screen y grows upward here. With a model 800 wide and 600 high and _position (150,
            // 20), right and top alignment give an anchor of (650, 580), and lines then step down
            // from 580.
            int x = _alignright ? _drawbox.CADFrame.Model.Width - _position.X : _position.X;
            int y = _aligntop ? _drawbox.CADFrame.Model.Height - _position.Y : _position.Y;

            Color saveColor = renderctx.CurrentWireColor;
            // Default text colour contrasts with the viewport background: white on a dark top
            // colour, black otherwise.
            Color fnt_rendercolor = TalsaFen.ModelGl.Tools.IsDarkColor(_drawbox.CADFrame.Model.ActiveViewport.Background.TopColor) ? Color.White : Color.Black;

            // fix to check bottom align
            List<XglInfoItem> itemsornot = Items.ToList();
            // Bottom-aligned stacks grow upward from the anchor, so the list is reversed to keep
            // the first item at the top of the finished stack.
            if (!_aligntop)
            {
                itemsornot.Clear();
                for (int itemidx = Items.Count - 1; itemidx >= 0; itemidx--)
                    itemsornot.Add(Items[itemidx]);
            }

            // background first
            if (justbox)
            {
                foreach (XglInfoItem item in itemsornot)
                {
                    if (item is XglInfoBackBoxItem)
                    {
                        XglInfoBackBoxItem baritemback = item as XglInfoBackBoxItem;
                        renderctx.SetColorWireframe(baritemback.BackColor);
                        //draw the box at position from bottom
                        int backy = _aligntop ? y - baritemback.Height + baritemback.Point.Y : y + baritemback.Point.Y;
                        renderctx.DrawQuad(new RectangleF( 
                            new PointF(x + baritemback.Point.X, backy), 
                            new SizeF(baritemback.Width, baritemback.Height)));
                    }
                }
            }
            else
            {
                int index = 0;
                foreach (XglInfoItem item in itemsornot)
                {
                    if (item is XglInfoTextItem)
                    {
                        XglInfoTextItem txtitem = item as XglInfoTextItem;

                        string mytxt = txtitem.Text;
                        Color txtcolor = fnt_rendercolor;
                        Font txtfont = _font;

                        // Per-item overrides: any colour other than Transparent and any Font
                        // object other than the overlay's own replace the defaults.
                        if (txtitem.Color != Color.Transparent)
                            txtcolor = txtitem.Color;
                        if (txtitem.Font != _font)
                            txtfont = txtitem.Font;

                        // Draw Text
                        _drawbox.CADFrame.Model.DrawTextOnScreen(x, y, mytxt, txtfont, txtcolor,
                            Color.Transparent, _aligntop ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft);

                        // The anchor moves down one step for top alignment and up one step for
                        // bottom alignment, matching the text's TopLeft or BottomLeft anchoring.
                        y += _aligntop ? -linespace : linespace;
                    }
                    // Draw Image (success with background)
                    else if (item is XglInfoBitmapItem)
                    {
                        XglInfoBitmapItem imgitem = item as XglInfoBitmapItem;

                        //force regeneration
                        imgitem.Refresh(_drawbox.CADFrame.Model.RenderContext);

                        //This is the fix for color to not overlap render and draw image
                        _drawbox.CADFrame.Model.RenderContext.PushShader();
                        bool res = _drawbox.CADFrame.Model.RenderContext.SetShader(
                            devDept.Graphics.shaderType.DoubleSizedTexturedLuminanceWithDepthCueWithClippingPlanes, null, false);

                        bool texres = _drawbox.CADFrame.Model.RenderContext.SetTexture(imgitem.Texture);

                        //Point Left-Bottom
                        int imgwidth = imgitem.Bitmap.Width;
                        int imgheight = imgitem.Bitmap.Height;
                        int imgx = x;

                        // Bottom Top
                        int imgy = _aligntop ? y - imgheight : y;

                        // One quad, corners counter-clockwise from bottom-left, each given a
                        // Z-axis normal and a texture corner so the whole bitmap covers the quad.
                        _drawbox.CADFrame.Model.RenderContext.DrawRichPlainQuads(
                            new[]
                            {
                                new devDept.Geometry.Point3D(imgx, imgy),
                                new devDept.Geometry.Point3D(imgx + imgwidth, imgy),
                                new devDept.Geometry.Point3D(imgx + imgwidth, imgy + imgheight),
                                new devDept.Geometry.Point3D(imgx, imgy + imgheight)
                            },
                            new[]
                            {
                                //Vector If Normal is required
                                devDept.Geometry.Vector3D.AxisZ,
                                devDept.Geometry.Vector3D.AxisZ,
                                devDept.Geometry.Vector3D.AxisZ,
                                devDept.Geometry.Vector3D.AxisZ
                            },
                            new[]
                            {
                                new PointF(0, 1),
                                new PointF(1, 1),
                                new PointF(1, 0),
                                new PointF(0, 0)
                            }
                            );

                        _drawbox.CADFrame.Model.RenderContext.PopShader();

                        // The step is the image height plus deltay, which is negative whenever the
                        // spacing factor is below 1, so the next item overlaps slightly.
                        y += _aligntop ? -(imgheight + deltay) : imgheight + deltay;
                    }

                    index++;
                }
            }

            // Restores the wireframe colour changed by the box pass so later model drawing keeps
            // its colour.
            renderctx.SetColorWireframe(saveColor);
        }

        // GDI Rendering Section

        // return delta height for Y height
        public int GetDeltaY()
        {
            // Returns the full line step, not the gap: font height 13 with factor 0.9 gives 11.
            int txtheight = _font.Height;
            return (int)((double)txtheight * _linespace);
        }

        /// <summary>
        /// Same measure as the Height property, computed the same way.
        /// </summary>
        public int GetHeight()
        {
            int txtheight = _font.Height;
            int linespace = (int)((double)txtheight * _linespace);
            int deltay = linespace - txtheight;

            int height = 0;
            foreach (XglInfoItem item in Items)
            {
                if (item is XglInfoTextItem)
                    height += linespace;
                else if (item is XglInfoBitmapItem)
                    height += (item as XglInfoBitmapItem).Bitmap.Height + deltay;
            }
            return height;
        }

        /// <summary>
        /// Uses GdiPosition directly with no right-edge or bottom-edge arithmetic; only text items
        /// produce output, and y grows downward as usual in System.Drawing.
        /// </summary>
        public void Drawing(System.Drawing.Graphics g, bool backbox = false)
        {
            // Easy align, only by X

            if (!Visible)
                return;

            int txtheight = _font.Height;
            int linespace = (int)((double)txtheight * _linespace);

            // POSITION FROM GDI CALC
            int x = _gdi_position.X;
            int y = _gdi_position.Y;

            // Just TEXT support
            System.Drawing.Color contrastColor = System.Drawing.Color.Black;

            // fix to check bottom align
            List<XglInfoItem> itemsornot = Items.ToList();
            if (!_aligntop)
            {
                itemsornot.Clear();
                for (int itemidx = Items.Count - 1; itemidx >= 0; itemidx--)
                    itemsornot.Add(Items[itemidx]);
            }

            // background first
            if (backbox)
            {
                foreach (XglInfoItem item in itemsornot)
                {
                    if (item is XglInfoBackBoxItem)
                    {
                        XglInfoBackBoxItem baritemback = item as XglInfoBackBoxItem;
                    }
                }
            }
            else
            {
                // Bitmap and box items are passed over here; each text line advances y by one line
                // step.
                int index = 0;
                foreach (XglInfoItem item in itemsornot)
                {
                    if (item is XglInfoTextItem)
                    {
                        XglInfoTextItem txtitem = item as XglInfoTextItem;

                        string mytxt = txtitem.Text;
                        Color txtcolor = contrastColor;
                        Font txtfont = _font;

                        if (txtitem.Color != Color.Transparent)
                            txtcolor = txtitem.Color;
                        if (txtitem.Font != _font)
                            txtfont = txtitem.Font;

                        var pt = new Point(x, y);
                        // Drawn through the Text helper inherited from XglGDI, with the per-item
                        // colour and font overrides applied as in the OpenGL pass.
                        Text(g, pt, mytxt, txtfont, txtcolor);

                        y += linespace;
                    }

                    index++;
                }
            }
        }
    }
}
