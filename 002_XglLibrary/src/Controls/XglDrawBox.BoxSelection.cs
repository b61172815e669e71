/*
 * Implements two-click box selection of lines on the GL canvas, with single-point picking as the
 * fallback. A single left click with Shift up stores FirstPoint. The next such click passes the
 * point taken from the event to SelectCursor. SelectCursor asks IntersectRect for visible lines
 * crossing or inside the box spanned by the two points, orders them by distance from the second
 * click and selects them. If nothing is found, it selects the object picked under that point by
 * OverRect. FirstPoint is the state shared between clicks; it is cleared after every completed
 * selection and whenever the button goes down with Shift held.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SharpGL;
using XglLibrary.Classes;
using XglLibrary.Classes.Drawing;
using XglLibrary.Classes.General;
using static XglLibrary.Classes.EditMode;
using static XglLibrary.Classes.EditPhase;
using Point = System.Drawing.Point;

namespace XglLibrary.Controls {
  public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl {
    #region props

    public int SelectionBorderThick { get; } 

    /// <summary>
    /// Margin that PointInRectangle adds on each side of the rectangle; the second of its two
    /// checks uses double this value.
    /// </summary>
    public int SelectionWiggle { get; set; }

    public int BoxIntersectionWiggle { get; set; }

    #endregion

    #region Selection

    /// <summary>
    /// Only single left clicks count, so double clicks and other buttons leave FirstPoint as it is.
    /// </summary>
    private void OglCanvas_MouseDown(object sender, MouseEventArgs e) {
      if (!isShift) {
        if (e.Button == MouseButtons.Left && e.Clicks == 1 && FirstPoint == null) {
          FirstPoint = e.Location;
        } else if (e.Button == MouseButtons.Left && e.Clicks == 1 && FirstPoint != null) {
          SelectCursor(e.Payload());
        }
      } else {
        FirstPoint = null;
      }
    }

    /// <summary>
    /// FirstPoint must already be set, since FirstPoint.Value is read. Candidates are visible
    /// objects whose exact runtime type is XglLine, so subclasses of XglLine are not offered to the
    /// box test.
    /// </summary>
    public void SelectCursor(Point p) {
      var candidates = Canvas.GlObjects
        .Where(i => i.GetType() == typeof(XglLine) && i.Visible)
        .ToList();
      var hitted = IntersectRect(FirstPoint.Value, p, candidates);
      // A null or empty result both mean the box found nothing, and the click then falls back to
      // picking the single object under p.
      bool between = hitted != null && hitted.Any();
      if (!between) {
        var allHitted = OverRect(p);
        if (allHitted is not null) {
          SelectEntity(new List<XglDrawObject> { allHitted.Item });
        }
      } else if (between) {
        // Nearest line first: each hit is ranked by the distance from the click to its nearer
        // endpoint, as MinimumDistanceFromLine returns it.
        hitted = hitted.Select(l =>
                        new XglHoveredItem
                        { Item = l, Distance = MinimumDistanceFromLine(p.X, p.Y, l) })
          .OrderBy(x => x.Distance)
          .Select(r => r.Item)
          .ToList();
        SelectEntity(hitted);
      }
      // Cleared on both branches so the next click starts a new box.
      FirstPoint = null;
    }

    /// <summary>
    /// Calcola l'intersezione di un rettangolo virtuale i cui vertici sono definiti dai punti A(p1)
    /// e B(p2), con un insieme di figure in Canvas.GlObjects
    ///
    /// Devono essenzialmete esistere due sotto-colelzioni:
    /// ● figure completamente dentro;
    /// ● figure intersecate con la frontiera del rettangolo virtuale
    ///
    /// Caso A: se non ci sono né figure complatmente dentro nè figure intersecate, ritonra null
    /// Caso B: se ci stanno soltanto figure complatmente dentro, ritorna la collezione
    /// Caso C: se ci stanno anche figure intersecate, ritorna solo queste
    /// </summary>
    public List<XglDrawObject> IntersectRect(Point p1, Point p2, List<XglDrawObject> candidates) {
      // Tolerance chosen from the canvas WindowSize of the two corners: up to 5 gives 1, above 5
      // and below 10 gives 5, anything else gives 10 (7 gives 5). A tolerance of 1 also skips the
      // parallel-line step below.
      int wiggle =
        this.Canvas.WindowSize(GeoPoint.New(p1.X, p1.Y), GeoPoint.New(p2.X, p2.Y)) switch {
          var any when any <= 5 => 1,
          var any when any > 5 && any < 10 => 5,
          _ => 10
        };
      // Normalised corners, so the box is the same whichever direction it was dragged.
      int minX = Math.Min(p1.X, p2.X);
      int maxX = Math.Max(p1.X, p2.X);
      int minY = Math.Min(p1.Y, p2.Y);
      int maxY = Math.Max(p1.Y, p2.Y);
      // Integer centre of the box, e.g. corners (3,4) and (8,9) give (5,6).
      var mid = GeoPoint.New((minX + maxX) / 2, (minY + maxY) / 2);
      if (p1.X == p2.X && p1.Y == p2.Y)
        if (PointInRectangle(minX, minY, maxX, maxY, p2.X, p2.Y)) {
          return new List<XglDrawObject>();
        }
      // A zero-width or zero-height box always returns an empty list here, because p2's shared
      // coordinate equals the minimum and so lies within any tolerance of at least 1.
      if (p1.X == p2.X)
        if (p2.X >= minX - wiggle && p2.X <= minX + wiggle) {
          return new List<XglDrawObject>();
        }
      if (p1.Y == p2.Y)
        if (p2.Y >= minY - wiggle && p2.Y <= minY + wiggle) {
          return new List<XglDrawObject>();
        }
      // The box edges from Frame, stored under key 0, are what IntersectionPointLineAndLine tests
      // each candidate line against.
      var allVecs =
        new Dictionary<int, List<Tuple<GeoPoint, GeoPoint>>>() { { 0, Frame(minX, minY, maxX, maxY) } };
      var commonIntersections = new List<XglDrawObject>();
      var crappedIntersections = new List<XglDrawObject>();
      candidates.ForEach(
        c => {
          // Candidates are expected to be XglLine objects, as the list from SelectCursor holds;
          // the test line is built from the model-transformed endpoints.
          var ld = c as XglLine;
          var l = GeoLine.New(ld.ModelTransfPoints[0], ld.ModelTransfPoints[1]);
          if (wiggle != 1) {
            // When the tolerance is above 1 and TheseAreParallels judges the line parallel to the
            // drag diagonal, the line is translated along the vector between the box centre and
            // the line r from ParPerpLineThroughOutside, and then along its inverse direction,
            // before the edge test.
            if (TheseAreParallels(p1.X, p1.Y, p2.X, p2.Y, l.P, l.Q, wiggle)) {
              var (a0, b0, k0, _, _) = CartesianCoeffOfLine(p1.X, p1.Y, p2.X, p2.Y);
              var r = Algebra.ParPerpLineThroughOutside(l, a0, b0, k0);
              var v1 = ((mid - r).Length - wiggle, v: mid - r);
              var v2 = (v1.Item1 - wiggle * 2, v: v1.v.IverseDirection);
              l.Translate(v1.v);
              l.Translate(v2.v);
            }
          }
          // Coefficients of the candidate line; the intersection call returns a point and flag,
          // plus a segment in vec, and the line is considered only when both come back non-null.
          var (a, b, k) = CoeffOfLine(l.P, l.Q);
          var isP = IntersectionPointLineAndLine(allVecs, a, b, k, out var vec);
          if (isP is not null && vec is not null) {
            var (intersPoint, flag) = isP.Value;
            // Flag 2 keeps the line if either end of the returned segment lies in the box grown by
            // the tolerance on every side. Flag 1 keeps it if the single intersection point does.
            // Other flags add nothing. With box 10..20 on both axes and tolerance 5, a point at
            // (24,12) is accepted.
            switch (flag) {
              case 2:
                var (p, q) = vec;
                if (p.X >= minX - wiggle && p.X <= maxX + wiggle && p.Y >= minY - wiggle &&
                    p.Y <= maxY + wiggle ||
                    q.X >= minX - wiggle && q.X <= maxX + wiggle && q.Y >= minY - wiggle &&
                    q.Y <= maxY + wiggle) {
                  commonIntersections.Add(ld);
                }
                break;
              case 1:
                if (intersPoint.X >= minX - wiggle && intersPoint.X <= maxX + wiggle &&
                    intersPoint.Y >= minY - wiggle && intersPoint.Y <= maxY + wiggle) {
                  crappedIntersections.Add(ld);
                }
                break;
            }
          }
        });
      // The crossed lines when there are any, else the lines inside, else null.
      return crappedIntersections.Any() ? crappedIntersections : commonIntersections.Any() ? commonIntersections : null;
    }

    /// <summary>
    /// x is checked against top..bottom and y against left..right, each widened by SelectionWiggle.
    /// Only if that check passes is the point replaced by (y, -x) and the margin doubled; the check
    /// repeated on those values is what is returned.
    /// </summary>
    public bool PointInRectangle(float top, float left, float bottom, float right, int x, int y) {
      var (xx, yy) = (x, y);
      int wiggle = this.SelectionWiggle;

      void Go() {
        (xx, yy) = (yy, -xx);
        wiggle = this.SelectionWiggle * 2;
      }

      if (xx >= top - wiggle && xx <= bottom + wiggle && yy >= left - wiggle && yy <= right + wiggle) {
        Go();
      }
      return (xx >= top - wiggle && xx <= bottom + wiggle && yy >= left - wiggle && yy <= right + wiggle);
    }

    /// <summary>
    /// Picks the object under pt with a wiggle-by-wiggle pick region. Lines other than
    /// LastTranslate and circles, all visible, are tested as the segment between their first two
    /// model points, and each hit records its distance from pt. Visible XglShape3D objects are
    /// tested as a quad and keep the default Distance. The function returns null when nothing is
    /// hit.
    /// </summary>
    public XglHoveredItem OverRect(Point pt, float wiggle = 3) {
      var hits = new List<XglHoveredItem>();
      ModelPickSetUp picker = new(this.Canvas, pt.X, pt.Y, wiggle, wiggle);
      foreach (XglDrawObject i in Canvas.GlObjects) {
        if ((!i.Equals(LastTranslate) && i.GetType() == typeof(XglLine) && i.Visible) ||
            (i.GetType() == typeof(XglCircle) && i.Visible)) {
          bool b = picker.IntersectsWithLine(
            i.ModelTransfPoints[0], i.ModelTransfPoints[1]);
          if (b) {
            hits.Add(new XglHoveredItem { 
                     Item = i, 
                     Distance = pt.MinimumDistanceFromLine(this.Canvas, i) });
          }
        }
        if (i.GetType() == typeof(XglShape3D) && i.Visible) {
          bool b = picker.IntersectsWithQuad(i.ModelTransfPoints);
          if (b) {
            hits.Add(new XglHoveredItem { Item = i, });
          }
        }
      }
      if (hits.Count == 0) {
        return null;
      }
      // The smallest distance wins. Among equal distances, First takes the earliest hit in
      // GlObjects order. Only the other tied items with a different ID get Nearest cleared; hits
      // farther away keep their flag.
      float min_dist = hits.Select(i => i.Distance).OrderBy(i => i).First();
      var items = hits.Where(i => i.Distance == min_dist);
      var first = items.First();
      var search = items.Where(i => !(i.Item.ID == first.Item.ID));
      search.ForEach(i => {
        if (i is not null && i.Item is not null) {
          i.Nearest = false;
        }
      });
      first.Nearest = true;
      return first;
    }

    /// <summary>
    /// Same hit test as OverRect but with no distances: the first hit in GlObjects order is
    /// returned, and every other hit with a different ID has Nearest cleared.
    /// </summary>
    public XglHoveredItem OverRectOk(Point pt, float wiggle = 3) {
      var hits = new List<XglHoveredItem>();
      ModelPickSetUp picker = new(this.Canvas, pt.X, pt.Y, wiggle, wiggle);
      foreach (XglDrawObject i in Canvas.GlObjects) {
        if ((!i.Equals(LastTranslate) && i.GetType() == typeof(XglLine) && i.Visible) ||
            (i.GetType() == typeof(XglCircle) && i.Visible)) {
          bool b = picker.IntersectsWithLine(
            i.ModelTransfPoints[0], i.ModelTransfPoints[1]);
          if (b) {
            hits.Add(new XglHoveredItem { Item = i, });
          }
        }
        if (i.GetType() == typeof(XglShape3D) && i.Visible) {
          bool b = picker.IntersectsWithQuad(i.ModelTransfPoints);
          if (b) {
            hits.Add(new XglHoveredItem { Item = i, });
          }
        }
      }
      if (hits.Count == 0) {
        return null;
      }
      var first = hits.First();
      var search = hits.Where(i => !(i.Item.ID == first.Item.ID));
      search.ForEach(i => {
        if (i is not null && i.Item is not null) {
          i.Nearest = false;
        }
      });
      first.Nearest = true;
      return first;
    }
    #endregion

    #region Generic geometric calculations

    /// <summary>
    /// Returns -1 for any object whose exact type is not XglLine. Otherwise p is unprojected at
    /// depth 0 and dropped onto the line through the two endpoints. reft is the parameter of the
    /// foot along q→r, and reftS is the foot with its coordinates taken as absolute values. With
    /// q=(0,0), r=(10,0) and an unprojected point (4,3), ref15 is -40 and ref13 is -100, so reft is
    /// 0.4 and the foot is (4,0).
    /// </summary>
    public float MinumumDistFromLine(GeoPoint p, XglDrawObject obj) {
      if (obj.GetType() != typeof(XglLine)) {
        return -1.0f;
      }
      var l = obj as XglLine;
      GeoPoint ppp = l.ModelTransfPoints[0];
      var q = GeoPoint.New(ppp.X, ppp.Y, 1);
      GeoPoint qqq = l.ModelTransfPoints[1];
      var r = GeoPoint.New(qqq.X, qqq.Y, 1);
      var test = Canvas.Unproject(p.X, p.Y, 0.0f);

      float ref01 = ((float)Math.Pow(r.X - q.X, 2) + (float)Math.Pow(r.Y - q.Y, 2));
      float ref0x1 = r.X - q.X, ref0y1 = r.Y - q.Y;
      float ref13 = -ref01;
      float ref15 = ((((r.X - q.X) * (q.X - test.X))) + (((r.Y - q.Y) * (q.Y - test.Y))));
      float reft = ref15 / ref13;
      float reftxx = ref0x1 * reft;
      float reftyy = ref0y1 * reft;
      var reftS = new GeoPoint(Math.Abs(q.X + reftxx), Math.Abs(q.Y + reftyy));
      var refP = new GeoPoint(Math.Abs(q.X - test.X), Math.Abs(q.Y - test.Y));
      var refE = new GeoPoint(Math.Abs(r.X - test.X), Math.Abs(r.Y - test.Y));

      var refA = new GeoPoint(q.X - reftS.X, q.Y - reftS.Y);
      var refB = new GeoPoint(r.X - reftS.X, r.Y - reftS.Y);

      var refQ = (float)((refA.X * refB.X) + (refA.Y * refB.Y));
      // A foot between the endpoints makes refQ negative and gives p's distance to the foot; in
      // the example above, refA·refB = -4·6 < 0. Otherwise the result is 0 when both offsets from
      // q are smaller than those from r, and the distance from p to the nearer endpoint in every
      // other case.
      var x = Math.Sign(refQ) != -1
                  ? (refP.X < refE.X && refP.Y < refE.Y) && ! ((refP.X < refE.X && refP.X < 0) ||
                    (refP.X > refE.X && refP.X > 0))
                      ? 0.0f
                      : p.Distance(obj.ModelTransfPoints[0]).Min(p.Distance(obj.ModelTransfPoints[1]))
                  : p.Distance(reftS);

      return x;
    }

    /// <summary>
    /// Returns the smaller Euclidean distance from (x, y) to the object's first two Points, not to
    /// points along the segment. Endpoints (0,0) and (10,0) with (3,4) give 5 and about 8.06, so
    /// the result is 5.
    /// </summary>
    public float MinimumDistanceFromLine(float x, float y, XglDrawObject line) {
      var candidates = new[] { line.Points[0], line.Points[1] };
      var dists = new Dictionary<int, float>();
      foreach (int index in candidates.Select((value, index) => new { val = value, index = index }).Select(c => c.index)) {
        float dist = (float)Math.Sqrt(Math.Pow(candidates[index].X - x, 2) + Math.Pow(candidates[index].Y - y, 2));
        dists.Add(index, dist);
      }
      var dd = dists.MinBy(i => i.Value);
      return dd.Value;
    }

    /// <summary>
    /// Compares the CoeffOfLine pairs of the drag diagonal and of the segment p-q. The a values
    /// must be exactly equal, b must pass NotEquals with the given tolerance, and the two lines
    /// must agree on whether a and b are both zero.
    /// </summary>
    public bool TheseAreParallels(int inX1, int inY1, int inX2, int inY2, GeoPoint p, GeoPoint q, int wiggle) {
      (float a, float b, float _) = CoeffOfLine(inX1, inY1, inX2, inY2);
      (float a1, float b1, float _) = CoeffOfLine(p.X, p.Y, q.X, q.Y);

      bool cond1 = a == a1;
      bool cond2 = b.NotEquals(b1, wiggle);
      bool cond3 = a == 0.0 && b == 0.0;
      bool cond4 = a1 == 0.0 && b1 == 0.0;
      return cond1 && cond2 && cond3 == cond4;
    }
    #endregion
  }
}
