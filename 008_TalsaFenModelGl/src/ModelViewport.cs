/*
 * Defines a viewport owned by a ModelDesign. It applies fixed display defaults: a parallel camera,
 * hidden grid and origin symbol, and pan on the right mouse button. It converts points between
 * world coordinates and viewport-local pixels whose y axis runs up from the bottom edge. Each
 * overlay pass gives the parent's Maker and Edit objects a chance to draw before the base overlay.
 * The ruler properties hold state for other code to read and set.
 */
using System.Collections.Generic;
using devDept.Graphics;
using devDept.Eyeshot;
using devDept.Eyeshot.Labels;
using devDept.Geometry;
using System.Drawing;
using System.Windows.Forms;
using devDept.Eyeshot.Control;
using ToolBar = devDept.Eyeshot.Control.ToolBar;

namespace TalsaFen.ModelGl
{
	public class ModelViewport : Viewport
	{
		ModelDesign parentFrameLayout;
		public ModelDesign ParentFrameLayout
		{
			get { return parentFrameLayout; }
			private set { parentFrameLayout = value; }
		}

		/// <summary>
		/// Both constructors finish with InitViewport, so a viewport copied from another one still
		/// has its display settings reset to these defaults.
		/// </summary>
		public ModelViewport(ModelDesign pf)
		{
			ParentFrameLayout = pf;
			InitViewport( true );
		}

		public ModelViewport(ModelDesign pf, Viewport view) : base( view ) {
			ParentFrameLayout = pf;
			InitViewport( false );
		}

		ModelDesign.RulerMode showRulerMode;
		public ModelDesign.RulerMode ShowRulerMode
		{
			get { return showRulerMode; }
			set { showRulerMode = value; }
		}

		Color rulerColor;
		public System.Drawing.Color RulerColor
		{
			get { return rulerColor; }
			set { rulerColor = value; }
		}

		Color rulerBackgroundColor;
		public System.Drawing.Color RulerBackgroundColor
		{
			get { return rulerBackgroundColor; }
			set { rulerBackgroundColor = value; }
		}

		internal Point2D originOnScreen;
		internal Point2D pr2;
		internal Point2D pb2;
		internal Plane rulerPlane;

		/// <summary>
		/// The icon and the first toolbar are replaced before any of their colors are set, so the
		/// styling below applies to the new instances. The ruler starts out hidden.
		/// </summary>
		protected void InitViewport( bool make = false ) {

			ShowRulerMode = ModelDesign.RulerMode.NONE;
			RulerColor = Color.White;
			// An alpha of 30 out of 255 gives a mostly transparent green behind the ruler.
			RulerBackgroundColor = Color.FromArgb( 30, Color.LawnGreen );

			CoordinateSystemIcon = new CoordinateSystemIcon();
			ToolBars[0] = new ToolBar();

			CoordinateSystemIcon.ArrowColorX = Color.RoyalBlue;
			CoordinateSystemIcon.ArrowColorY = Color.Green;
			CoordinateSystemIcon.ArrowColorZ = Color.OrangeRed;

			OriginSymbol.ArrowColorX = Color.Black;
			OriginSymbol.ArrowColorY = Color.Black;
			OriginSymbol.ArrowColorZ = Color.Black;

			ViewCubeIcon.HighlightColor = Color.LightSkyBlue;
			CoordinateSystemIcon.LabelColorX = Color.White;
			CoordinateSystemIcon.LabelColorY = Color.White;
			CoordinateSystemIcon.LabelColorZ = Color.White;
			Background.StyleMode = backgroundStyleType.PlainColor;

			OriginSymbol.Visible = false;

			Camera.ProjectionMode = projectionType.Parallel;

			OriginSymbol.StyleMode = originSymbolStyleType.CircleEmpty;
			OriginSymbol.Size = 5;

			ViewCubeIcon.ShowRing = false;
			ViewCubeIcon.Lighting = false;
			CoordinateSystemIcon.Lighting = true;
			// The right button pans with no modifier key, which leaves the left button free for
			// the maker and edit tools.
			Pan.MouseButton = new MouseButton(mouseButtonsZPR.Right, modifierKeys.None);

			Grid.Lighting = false;
			Grid.Step = 10;
			Grid.Visible = false;

			Camera.Target = new Point3D(0, 0, 0);
		}

		/// <summary>
		/// Maps a world point into this viewport's pixels. WorldToScreen measures y from the bottom
		/// of the parent control, so the parent height flips it to top-down for ScreenToViewport.
		/// The viewport height then flips the result back to bottom-up. For example, a local
		/// top-down y of 50 in a 300-pixel-high viewport returns y = 250. The int casts truncate
		/// fractions, and the returned Z is 0.
		/// </summary>
		public Point3D WorldToViewportScreen(Point3D pt) {

			Point3D ptS = WorldToScreen(pt);
			Point p = ScreenToViewport(new Point((int)ptS.X, (int)(ParentFrameLayout.Size.Height - ptS.Y)));
			return new Point3D(p.X, Size.Height - p.Y);

		}


		/// <summary>
		/// Order sets the layering: the model's OnDrawOverlay subscribers first, then maker overlay, then edit overlay, then the
		/// base overlay. Only the active viewport gets isActive true.
		/// </summary>
		protected override void PreDrawOverlay( DrawSceneParams myParams ) {

			// This is a reference comparison, so only the viewport at ActiveViewportIndex draws
			// its overlay as active.
			bool isActive = (ParentFrameLayout.Viewports[ParentFrameLayout.ActiveViewportIndex] == this);

			ParentFrameLayout.SetInputOverlayKeyPressed(myParams);

			// Maker and Edit are optional; when either is null, its overlay is skipped.
			if (ParentFrameLayout.Maker != null ) {
				ParentFrameLayout.Maker.DrawOverlay( this, isActive, ParentFrameLayout.RenderContext );
			}
			if (ParentFrameLayout.Edit != null) {
				ParentFrameLayout.Edit.DrawOverlay( this, isActive, ParentFrameLayout.RenderContext );
			}

			base.PreDrawOverlay( myParams );
		}

		protected override void DrawBackground(RenderContextBase context, bool reflection, float reflectionIntensity, Color parentColor, Transformation pickMatrix) {
			base.DrawBackground( context, reflection, reflectionIntensity, parentColor, pickMatrix );
		}

		/// <summary>
		/// Reverses WorldToViewportScreen: bottom-up viewport pixels are converted to parent screen
		/// pixels, and y is flipped back to bottom-up before the world lookup. The result is
		/// whatever ScreenToWorld returns for a one-point list.
		/// </summary>
		public Point3D[] ViewportScreenToWorld(Point3D pt) {

			Point p = ViewportToScreen(new Point((int)pt.X, (int)(this.Size.Height - pt.Y)));
			p.Y = ParentFrameLayout.Size.Height - p.Y;

			var p3d = this.ScreenToWorld( new List<Point>() { p } );

			return p3d;
		}
	}
}
