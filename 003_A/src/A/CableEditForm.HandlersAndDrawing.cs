/*
 * Validates and saves the cable edit dialog, loads its material lists and captions, fills in
 * derived cross-section areas, and draws dimension rows onto a bitmap. Accept_Click checks the
 * conductor first, then the optional screen, then the optional armour. That order matters because
 * each layer's lower diameter bound comes from the layer inside it. Any failed check returns
 * before selectedItem is touched. Only after every check passes are all values copied to
 * selectedItem, CloseFunction raised and the form closed. The clear and calculate buttons edit
 * spinner values and then call GenerateUpdate, as both input change handlers do.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using XGSLabGlobals.Enums;

namespace A
{
  public partial class CableEditForm : CD
  {
    private void Accept_Click(object sender, EventArgs e)
    {
      //Validaciones
      double t1 = 0;
      double t2 = 0;
      double t3 = 0;
      double t4 = 0;
      double ang1, ang2, ang3;
      double dst1, dst2, dst3;

      // r and k are the suffixes appended to diameter values and area values in messages, each
      // picked by whether the project uses Imperial units.
      string r = units == PRIROBEXLibrary.Enums.ProjectUnits.Imperial ? GDN.O(8890) : GDN.O(8899);
      string k = units == PRIROBEXLibrary.Enums.ProjectUnits.Imperial ? GDN.O(13571) : GDN.O(13582);

      // t5, t6 and t7 start true and are passed by ref to the spacing checks. A flag that is false
      // afterwards marks which of the three conductors gets its own fallback check.
      bool t5 = true;
      bool t6 = true;
      bool t7 = true;

      // The conductor count picks the layout below: 1, 2, or three conductors for any other value.
      int f_trs = int.Parse(spnConductors.Text);

      // Null spinner values parse as 0. The value read here, d, is used further down as the radial
      // offset of every conductor from the cable centre, not only as a stored field.
      if (!double.TryParse((spnConductorResistance.Value ?? 0).ToString(), out double d)) return;

      if (!double.TryParse((spnConductorDiameter.Value ?? 0).ToString(), out double a)) return;

      if (!double.TryParse((spnConductorArea.Value ?? 0).ToString(), out double s0)) return;

      if (!double.TryParse((spnConductorThickness.Value ?? 0).ToString(), out double x0)) return;

      if (!double.TryParse((spnScreenDiameter.Value ?? 0).ToString(), out double j0)) return;

      if (!double.TryParse((spnScreenArea.Value ?? 0).ToString(), out double n0)) return;

      if (!double.TryParse((spnScreenThickness.Value ?? 0).ToString(), out double l0)) return;

      if (!double.TryParse((spnArmorDiameter.Value ?? 0).ToString(), out double y0)) return;

      if (!double.TryParse((spnArmorArea.Value ?? 0).ToString(), out double h0)) return;

      if (!double.TryParse((spnArmorThickness.Value ?? 0).ToString(), out double r0)) return;

      // When viewOnly is set, a description already present in LibCables is accepted only if it
      // belongs to the entry with the highest ID. Otherwise a message is shown and nothing is
      // saved. Last() always has an element here, because Contains has already found a match.
      if (viewOnly)
      {
        var db_c = diy.Project.ctx.LibCables.Local.Select(x => x.Description).ToList();
        if (db_c.Contains(txtDescription.Text))
        {
          if (diy.Project.ctx.LibCables.Local.OrderBy(x => x.ID).Last().Description != txtDescription.Text)
          {
            VL.NN(((MainApplication)diy).O.O(GDN.O(80747)));
            return;
          }
        }
      }


      if (!BVN.O(diy, a, Comparisons.Greater, 0, 0, GDN.O(80770),
        new object[] {GDN.O(84403), GDN.O(80804), GDN.O(80807) + r})) return;
      // Upper bound for the conductor area: a full circle of diameter a, scaled by (1 + HFX.NX).
      // For a = 10 the circle is π·100/4 ≈ 78.54, so s0 must lie between 0 and 78.54·(1 + HFX.NX).
      t1 = Math.PI * Math.Pow(a, 2) / 4 * (1 + HFX.NX);
      if (!BVN.O(diy, s0, Comparisons.Between, 0, t1, GDN.O(80812),
        new object[] {GDN.O(84416), GDN.O(80804), GDN.O(80807) + k, GDN.O(80846), t1.ToString(GDN.O(9039)) + GDN.O(5807) + k}))
        return;

      //Material Conductor
      if (!BVN.O(diy, lkpConductorsMaterial.EditValue, ((MainApplication)diy).O.O(GDN.O(84429)), false, 0)) return;

      if (!BVN.O(diy, x0, Comparisons.Greater, 0, 0, GDN.O(80770),
        new object[] {GDN.O(84452), GDN.O(80804), GDN.O(80807) + r}))
        return;

      // The current insulation selection is passed as an int, or 0 when nothing is selected.
      if (!BVN.O(diy, lkpConductorsTempInfo.EditValue, ((MainApplication)diy).O.O(GDN.O(84429)), true, lkpConductorsTempInfo.EditValue is null ? 0 : (int)lkpConductorsTempInfo.EditValue)) return;

      // Places the conductors on a circle of radius d: one at angle 0, two opposite each other at
      // 0 and 180, three at 0, 120 and 240. Unused slots get distance 0 and angle 0.
      if (f_trs == 1)
      {
        ang1 = 0;
        ang2 = 0;
        ang3 = 0;

        dst1 = d;
        dst2 = 0;
        dst3 = 0;
      }
      else if (f_trs == 2)
      {
        ang1 = 0;
        ang2 = 180;
        ang3 = 0;

        dst1 = d;
        dst2 = d;
        dst3 = 0;
      }
      else
      {
        ang1 = 0;
        ang2 = 120;
        ang3 = 240;

        dst1 = d;
        dst2 = d;
        dst3 = d;
      }

      // The layout check receives the larger of the conductor and screen diameters, so the screen
      // diameter enters it even when the screen block below is skipped.
      if (!BVN.O(Math.Max(a, j0), dst1, XL.AN(ang1), dst2, XL.AN(ang2), dst3, XL.AN(ang3), f_trs))
      {
        VL.NN(((MainApplication)diy).O.O(GDN.O(84465)));
        return;
      }

      // If the combined check fails, only conductors whose flag was cleared get a GreaterOrEqual
      // comparison of centre distance plus half the diameter against the insulated radius a/2 +
      // x0.
      if (!BVN.O(a, a / 2 + x0 + dst1, dst1, dst2, dst3, (CondType)selectedItem.IdCondType, ref t5, ref t6, ref t7))
      {
        if (!t5)
          if (!BVN.O(diy, dst1 + a / 2d, Comparisons.GreaterOrEqual, a / 2 + x0, 0, GDN.O(84488),
            new object[] {GDN.O(84511), GDN.O(80846), GDN.O(84532)}))
            return;

        if (!t6)
          if (!BVN.O(diy, dst2 + a / 2d, Comparisons.GreaterOrEqual, a / 2 + x0, 0, GDN.O(84488),
            new object[] {GDN.O(84535), GDN.O(80846), GDN.O(84532)}))
            return;

        if (!t7)
          if (!BVN.O(diy, dst3 + a / 2d, Comparisons.GreaterOrEqual, a / 2 + x0, 0, GDN.O(84488),
            new object[] {GDN.O(84556), GDN.O(80846), GDN.O(84532)}))
            return;
      }

      // && binds tighter than ||, so the screen is validated when any one screen field is set: a
      // non-zero material or insulation selection, or a non-zero diameter, area or thickness.
      // Clearing all of them, as ClearScreen_Click does, skips the screen entirely.
      if (lkpScreenMaterial.EditValue != null &&
          (int)lkpScreenMaterial.EditValue != 0 ||
          n0 != 0 || j0 != 0 || l0 != 0 || lkpScreenTempInfo.EditValue != null && (int)lkpScreenTempInfo.EditValue != 0)
      {
        // t2 is the outer diameter of one insulated conductor, and the screen diameter must exceed
        // it. For a = 8 and x0 = 2, t2 = 12.
        t2 = 2 * (a / 2 + x0);

        if (!BVN.O(diy, j0, Comparisons.Greater, 0, 0, GDN.O(80770),
          new object[] {GDN.O(84577), GDN.O(80804), GDN.O(80807) + r})) return;
        if (!BVN.O(diy, j0, Comparisons.Greater, t2, 0, GDN.O(80770),
          new object[] {GDN.O(84577), GDN.O(80804), t2 + GDN.O(5807) + r})) return;
        if (!BVN.O(j0, dst1, XL.AN(ang1), dst2, XL.AN(ang2), dst3, XL.AN(ang3), f_trs))
        {
          VL.NN(((MainApplication)diy).O.O(GDN.O(84465)));
          return;
        }

        // The same t5–t7 variables are passed again, without being reset to true after the
        // conductor check.
        if (!BVN.O(j0, j0 / 2 + l0 + dst1, dst1, dst2, dst3, (CondType)selectedItem.IdCondType, ref t5, ref t6, ref t7))
        {
          if (!t5)
            if (!BVN.O(diy, dst1 + a / 2d, Comparisons.GreaterOrEqual, a / 2 + x0, 0, GDN.O(84488),
              new object[] {GDN.O(84511), GDN.O(80846), GDN.O(84532)}))
              return;

          if (!t6)
            if (!BVN.O(diy, dst2 + a / 2d, Comparisons.GreaterOrEqual, a / 2 + x0, 0, GDN.O(84488),
              new object[] {GDN.O(84535), GDN.O(80846), GDN.O(84532)}))
              return;

          if (!t7)
            if (!BVN.O(diy, dst3 + a / 2d, Comparisons.GreaterOrEqual, a / 2 + x0, 0, GDN.O(84488),
              new object[] {GDN.O(84556), GDN.O(80846), GDN.O(84532)}))
              return;
        }

        // Upper bound for the screen area: the ring between diameters j0 and t2, scaled by (1 +
        // HFX.NX). For j0 = 20 and t2 = 12 the ring is π(400 − 144)/4 ≈ 201.06 before scaling.
        t3 = Math.PI * (Math.Pow(j0, 2) - Math.Pow(t2, 2)) / 4 * (1 + HFX.NX);

        if (!BVN.O(diy, n0, Comparisons.Between, 0, t3, GDN.O(80812),
          new object[] {GDN.O(84590), GDN.O(80804), GDN.O(80807) + k, GDN.O(80846), t3.ToString(GDN.O(9039)) + GDN.O(5807) + k}))
          return;

        if (!BVN.O(diy, lkpScreenMaterial.EditValue, ((MainApplication)diy).O.O(GDN.O(84429)), false, 0)) return;

        //Espesor de Pantalla

        if (!BVN.O(diy, l0, Comparisons.Greater, 0, 0, GDN.O(80770),
          new object[] {GDN.O(84603), GDN.O(80804), GDN.O(80807) + r}))
          return;
        if (!BVN.O(diy, lkpScreenTempInfo.EditValue, ((MainApplication)diy).O.O(GDN.O(84429)), true, lkpScreenTempInfo.EditValue is null ? 0 : (int)lkpScreenTempInfo.EditValue))
          return;

        // t2 now becomes the overall diameter out to the screen's outer edge, measured from the
        // cable centre. It serves as the lower bound for the armour diameter. For d = 10, j0 = 20
        // and l0 = 1, t2 = 2·(10 + 10 + 1) = 42.
        t2 = 2 * (d + j0 / 2 + l0);
      }
      else
      {
        // Without a screen, the bound reaches only the conductor insulation. For d = 10, a = 8 and
        // x0 = 2, t2 = 2·(10 + 4 + 2) = 32.
        t2 = 2 * (d + a / 2 + x0);
      }


      // The same any-field-set rule as the screen block applies here; the armour checks run only
      // if at least one armour field is non-zero.
      if (lkpArmorMaterial.EditValue != null && (int)lkpArmorMaterial.EditValue != 0 ||
          h0 != 0 || y0 != 0 || r0 != 0 || lkpArmorTempInfo.EditValue != null && (int)lkpArmorTempInfo.EditValue != 0)
      {
        //Aramadura
        if (!BVN.O(diy, y0, Comparisons.Greater, 0, 0, GDN.O(84616),
          new object[] {GDN.O(84639), GDN.O(80804), GDN.O(80807) + r}))
          return;
        if (!BVN.O(diy, y0, Comparisons.Greater, t2, 0, GDN.O(80770),
          new object[] {GDN.O(84639), GDN.O(80804), t2 + GDN.O(5807) + r}))
          return;

        // The armour area bound is the ring between y0 and whichever t2 was chosen above, scaled
        // by (1 + HFX.NX).
        t4 = Math.PI * (Math.Pow(y0, 2) - Math.Pow(t2, 2)) / 4 * (1 + HFX.NX);
        if (!BVN.O(diy, h0, Comparisons.Between, 0, t4, GDN.O(80812),
          new object[] {GDN.O(84652), GDN.O(84665), GDN.O(80807) + k, GDN.O(80846), t4.ToString(GDN.O(9039)) + GDN.O(5807) + k}))
          return;

        //Material Aramadura
        if (!BVN.O(diy, lkpArmorMaterial.EditValue, ((MainApplication)diy).O.O(GDN.O(84429)), false, 0))
          return;

        //Espesor de Aramadura
        if (!BVN.O(diy, r0, Comparisons.Greater, 0, 0, GDN.O(84616),
          new object[] {GDN.O(84672), GDN.O(80804), GDN.O(80807) + r}))
          return;
        if (!BVN.O(diy, lkpArmorTempInfo.EditValue, ((MainApplication)diy).O.O(GDN.O(84429)), true, lkpArmorTempInfo.EditValue is null ? 0 : (int)lkpArmorTempInfo.EditValue))
          return;
      }

      // Reached only after every check has passed. All fields are written, so a skipped screen or
      // armour is stored as zeros with material and insulation ids of 0.
      selectedItem.Description = txtDescription.Text;
      selectedItem.cndr_n = f_trs;
      selectedItem.cndr_rc = d;
      selectedItem.cndr_d = a;
      selectedItem.cndr_s = s0;
      selectedItem.cndr_material = lkpConductorsMaterial.EditValue is null ? 0 : (int)lkpConductorsMaterial.EditValue;
      selectedItem.cndr_t = x0;
      selectedItem.cndr_insulation = lkpConductorsTempInfo.EditValue is null ? 0 : (int)lkpConductorsTempInfo.EditValue;
      selectedItem.scrn_d = j0;
      selectedItem.scrn_s = n0;
      selectedItem.scrn_material = lkpScreenMaterial.EditValue is null ? 0 : (int)lkpScreenMaterial.EditValue;
      selectedItem.scrn_t = l0;
      selectedItem.scrn_insulation = lkpScreenTempInfo.EditValue is null ? 0 : (int)lkpScreenTempInfo.EditValue;
      selectedItem.armr_d = y0;
      selectedItem.armr_s = h0;
      selectedItem.armr_material = lkpArmorMaterial.EditValue is null ? 0 : (int)lkpArmorMaterial.EditValue;
      selectedItem.armr_t = r0;
      selectedItem.armr_insulation = lkpArmorTempInfo.EditValue is null ? 0 : (int)lkpArmorTempInfo.EditValue;
      // CloseFunction runs with the updated selectedItem before the form closes. With no handler
      // attached, the form simply closes.
      if (this.CloseFunction != null)
      {
        this.CloseFunction(this, EventArgs.Empty);
      }

      Close();
    }

    /// <summary>
    /// Both change handlers forward to GenerateUpdate, so typed edits and lookup changes take the
    /// same path.
    /// </summary>
    private void Input_EditValueChanged(object sender, EventArgs e)
    {
      GenerateUpdate();
    }

    private void Input_TextChanged(object sender, EventArgs e)
    {
      GenerateUpdate();
    }

    /// <summary>
    /// Without a project context, the binding sources keep whatever data they already had. Each
    /// list is materialised with ToList, so materials added later appear only when this runs again.
    /// </summary>
    private void LoadMaterials()
    {
      if (diy.Project.ctx == null)
        return;
      string conductorType = GDN.O(80887);
      // bindingSource1 gets only the materials whose Type equals the conductorType key.
      bindingSource1.DataSource = diy.Project.ctx.LibMaterials.Where(x => x.Type == conductorType).ToList();
      string screenType = GDN.O(83523);
      string armorType = GDN.O(83542);
      // The insulation lookups (conductor, screen, armour) share one list that holds both insulation types, as in VK.
      bindingSource2.DataSource = diy.Project.ctx.LibMaterials.Where(x => x.Type == screenType || x.Type == armorType).ToList();
    }

    /// <summary>
    /// Captions and tooltips come from the application's text lookup. The conductor, screen and
    /// armour groups reuse the same five keys for their matching rows.
    /// </summary>
    private void LocalizeTexts()
    {
      layoutControlGroup2.Text = ((MainApplication)diy).O.O(GDN.O(80906));
      UN.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13359));
      emptySpaceItem21.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84685));
      emptySpaceItem22.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84708)) + GDN.O(5807) + ((MainApplication)diy).O.O(GDN.O(65225));
      layoutControlGroup1.Text = ((MainApplication)diy).O.O(GDN.O(84731));
      emptySpaceItem1.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(80952));
      emptySpaceItem13.Text = ((MainApplication)diy).O.O(GDN.O(83631));
      emptySpaceItem2.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13451));
      emptySpaceItem3.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84816));
      emptySpaceItem14.Text = ((MainApplication)diy).O.O(GDN.O(84839));
      lcgScreen.Text = ((MainApplication)diy).O.O(GDN.O(65202));
      emptySpaceItem4.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(80952));
      emptySpaceItem15.Text = ((MainApplication)diy).O.O(GDN.O(83631));
      emptySpaceItem5.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13451));
      emptySpaceItem6.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84816));
      emptySpaceItem16.Text = ((MainApplication)diy).O.O(GDN.O(84839));
      lcgArmor.Text = ((MainApplication)diy).O.O(GDN.O(84862));
      emptySpaceItem10.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(80952));
      emptySpaceItem17.Text = ((MainApplication)diy).O.O(GDN.O(83631));
      emptySpaceItem11.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(13451));
      emptySpaceItem12.OptionsToolTip.ToolTip = ((MainApplication)diy).O.O(GDN.O(84816));
      emptySpaceItem18.Text = ((MainApplication)diy).O.O(GDN.O(84839));
      CN.Text = ((MainApplication)diy).O.O(GDN.O(81159));
    }

    /// <summary>
    /// Draws up to three stacked dimension rows onto bmp through the shared graphics field: itw
    /// with otw, crx_dia with crx_dst, and pnl_h with pnl_w. Each row sits 50 px below the previous
    /// row's position, whether or not that row was drawn. td, jct_y and jct_z are not read.
    /// </summary>
    private void DrawDimensions(double itw, double td, double otw, double jct_x, double crx_dia, double jct_y, double crx_dst, double pnl_h, double jct_z, double pnl_w, Bitmap bmp)
    {
      int prvOt;
      int prvJt;
      int dst = 0;
      int scl = 0;
      double sfc = 0;

      graphics = Graphics.FromImage(bmp);

      Font ftfl = new Font(GDN.O(14329), 20f, FontStyle.Bold);
      SolidBrush axz = new SolidBrush(Color.Black);

      Pen pnrw = new Pen(Color.Black);
      AdjustableArrowCap axer = new AdjustableArrowCap(3f, 5f);
      pnrw.CustomEndCap = axer;
      pnrw.CustomStartCap = axer;

      Pen pnl = new Pen(Color.Black);
      pnl.Width = 1f;

      // The scale sfc, in pixels per unit, fits the widest present item into 90% of the bitmap
      // width, preferring pnl, then crx, then itw. For a width of 401, pnl_h = 30 and pnl_w = 5,
      // sfc = 0.9·400/40 = 9.
      if (pnl_h > 0)
      {
        sfc = 0.9 * (bmp.Width - 1) / (pnl_h + 2 * pnl_w);
      }
      else if (crx_dia > 0)
      {
        sfc = 0.9 * (bmp.Width - 1) / (crx_dia + 2 * crx_dst);
      }
      else
      {
        sfc = 0.9 * (bmp.Width - 1) / (itw + 2 * otw);
      }

      // The first row is centred at the bitmap centre shifted by jct_x. The cosine and sine of 0
      // reduce to 1 and 0, so only jct_x moves it, and the row sits 50 px below the vertical
      // centre.
      if (itw > 0)
      {
        dst = (int)Math.Round(bmp.Width / 2 + sfc * (jct_x * Math.Cos(0)), 0);
        scl = (int)Math.Round(bmp.Height / 2 - sfc * (jct_x * Math.Sin(0)), 0) + 50;

        pnrw.Color = Color.Black;

        // Each measured span gets an arrowed line at the row height, plus two plain extension
        // lines running from y = bmp.Width/2 down to that row.
        graphics.DrawLine(pnrw, new Point(dst - (int)Math.Round(sfc * itw / 2), scl), new Point(dst + (int)Math.Round(sfc * itw / 2), scl));
        graphics.DrawLine(pnl, new Point(dst - (int)Math.Round(sfc * itw / 2), (int)Math.Round(bmp.Width / 2d)), new Point(dst - (int)Math.Round(sfc * itw / 2), scl));
        graphics.DrawLine(pnl, new Point(dst + (int)Math.Round(sfc * itw / 2), (int)Math.Round(bmp.Width / 2d)), new Point(dst + (int)Math.Round(sfc * itw / 2), scl));

        axz = new SolidBrush(Color.Black);
        graphics.DrawString(GDN.O(84885), ftfl, axz, new Point(dst, scl));

        if (otw > 0)
        {
          graphics.DrawLine(pnrw, new Point((int)Math.Round(dst + sfc * itw / 2), scl), new Point((int)Math.Round(dst + sfc * (otw + itw / 2)), scl));
          graphics.DrawLine(pnl, new Point((int)Math.Round(dst + sfc * itw / 2), (int)Math.Round(bmp.Width / 2d)),
            new Point((int)Math.Round(dst + sfc * itw / 2), scl));
          graphics.DrawLine(pnl, new Point((int)Math.Round(dst + sfc * (otw + itw / 2)), (int)Math.Round(bmp.Width / 2d)),
            new Point((int)Math.Round(dst + sfc * (otw + itw / 2)), scl));
          // The outer label's x is clamped to bmp.Width − 80, keeping text near the right edge
          // inside the bitmap.
          graphics.DrawString(GDN.O(84896), ftfl, axz, (float)Math.Min(bmp.Width - 80, (int)Math.Round(dst + sfc * (itw / 2))),
            scl);
        }
      }

      // The crx row reuses dst from the first row. If itw was not positive, dst and scl are still
      // 0, so this row starts at x = 0 and y = 50.
      prvOt = scl + 50;
      if (crx_dia > 0)
      {
        graphics.DrawLine(pnrw, new Point(dst - (int)Math.Round(sfc * crx_dia / 2), prvOt), new Point(dst + (int)Math.Round(sfc * crx_dia / 2), prvOt));
        graphics.DrawLine(pnl, new Point(dst - (int)Math.Round(sfc * crx_dia / 2), (int)Math.Round(bmp.Width / 2d)),
          new Point(dst - (int)Math.Round(sfc * crx_dia / 2), prvOt));
        graphics.DrawLine(pnl, new Point(dst + (int)Math.Round(sfc * crx_dia / 2), (int)Math.Round(bmp.Width / 2d)),
          new Point(dst + (int)Math.Round(sfc * crx_dia / 2), prvOt));
        axz = new SolidBrush(Color.Black);
        graphics.DrawString(GDN.O(84907), ftfl, axz, (PointF)new Point(dst, prvOt));

        if (crx_dst > 0)
        {
          graphics.DrawLine(pnrw, new Point(dst + (int)Math.Round(sfc * crx_dia / 2), prvOt),
            new Point(dst + (int)Math.Round(sfc * (crx_dia / 2 + crx_dst)), prvOt));
          graphics.DrawLine(pnl, new Point(dst + (int)Math.Round(sfc * crx_dia / 2), (int)Math.Round(bmp.Width / 2d)),
            new Point(dst + (int)Math.Round(sfc * crx_dia / 2), prvOt));
          graphics.DrawLine(pnl, new Point(dst + (int)Math.Round(sfc * (crx_dia / 2 + crx_dst)), (int)Math.Round(bmp.Width / 2d)),
            new Point(dst + (int)Math.Round(sfc * (crx_dia / 2 + crx_dst)), prvOt));

          graphics.DrawString(GDN.O(84918), ftfl, axz, (float)Math.Min(bmp.Width - 80, (int)Math.Round(dst + sfc * (crx_dia / 2 + 0.4 * crx_dst))), (float)prvOt
          );
        }
      }

      prvJt = prvOt + 50;

      if (pnl_h > 0)
      {
        // The pnl row is always centred on the bitmap, ignoring jct_x.
        dst = (int)Math.Round(bmp.Width / 2d);

        graphics.DrawLine(pnrw, new Point((int)Math.Round(dst - sfc * pnl_h / 2), prvJt),
          new Point((int)Math.Round(dst + sfc * pnl_h / 2), prvJt));
        graphics.DrawLine(pnl, new Point((int)Math.Round(dst - sfc * pnl_h / 2), (int)Math.Round(bmp.Width / 2d)),
          new Point((int)Math.Round(dst - sfc * pnl_h / 2), prvJt));
        graphics.DrawLine(pnl, new Point((int)Math.Round(dst + sfc * pnl_h / 2), (int)Math.Round(bmp.Width / 2d)),
          new Point((int)Math.Round(dst + sfc * pnl_h / 2), prvJt));
        graphics.DrawString(GDN.O(84929), ftfl, axz, (float)dst, (float)prvJt);

        if (pnl_w > 0)
        {
          graphics.DrawLine(pnrw, new Point((int)Math.Round(dst + sfc * pnl_h / 2), prvJt),
            new Point((int)Math.Round(dst + sfc * (pnl_h / 2 + pnl_w)), prvJt));
          graphics.DrawLine(pnl, new Point((int)Math.Round(dst + sfc * pnl_h / 2), (int)Math.Round(bmp.Width / 2d)),
            new Point((int)Math.Round(dst + sfc * pnl_h / 2), prvJt));
          graphics.DrawLine(pnl, new Point((int)Math.Round(dst + sfc * (pnl_h / 2 + pnl_w)), (int)Math.Round(bmp.Width / 2d)),
            new Point((int)Math.Round(dst + sfc * (pnl_h / 2 + pnl_w)), prvJt));

          graphics.DrawString(GDN.O(84940), ftfl, axz, (float)Math.Min(bmp.Width - 80, (int)Math.Round(dst + sfc * (pnl_h / 2 + 0.4 * pnl_w))), (float)prvJt
          );
        }
      }
    }

    /// <summary>
    /// Resetting every screen field to null or 0 makes Accept_Click's screen condition false, so a
    /// cleared screen is neither validated nor stored except as zeros.
    /// </summary>
    private void ClearScreen_Click(object sender, EventArgs e)
    {
      lkpScreenMaterial.EditValue = null;
      lkpScreenTempInfo.EditValue = null;
      spnScreenDiameter.Value = 0;
      spnScreenArea.Value = 0;
      spnScreenThickness.Value = 0;
      GenerateUpdate();
    }

    /// <summary>
    /// Resets the armour fields the same way ClearScreen_Click resets the screen fields, with the
    /// same effect on Accept_Click's armour condition.
    /// </summary>
    private void ClearArmor_Click(object sender, EventArgs e)
    {
      lkpArmorMaterial.EditValue = null;
      lkpArmorTempInfo.EditValue = null;
      spnArmorDiameter.Value = 0;
      spnArmorArea.Value = 0;
      spnArmorThickness.Value = 0;
      GenerateUpdate();
    }

    /// <summary>
    /// Fills the screen area with the ring between the screen diameter and the insulated conductor
    /// diameter s + 2x, scaled by (1 − HFX.TN). For a = 20, s = 10 and x = 2, y = 14 and the ring
    /// is π(400 − 196)/4 ≈ 160.2 before scaling. A screen narrower than y gives a negative ring,
    /// which is clamped to 0. The conductor area is parsed only so that a bad value stops the
    /// calculation.
    /// </summary>
    private void CalcScreenSection_Click(object sender, EventArgs e)
    {
      if (!double.TryParse((spnScreenDiameter.Value ?? 0).ToString(), out double a)) return;
      if (!double.TryParse((spnConductorDiameter.Value ?? 0).ToString(), out double s)) return;
      if (!double.TryParse((spnConductorArea.Value ?? 0).ToString(), out _)) return;
      if (!double.TryParse((spnConductorThickness.Value ?? 0).ToString(), out double x)) return;

      double y = s + 2 * x;

      double z = Math.PI * (Math.Pow(a, 2) - Math.Pow(y, 2)) / 4 * (1 - HFX.TN);

      spnScreenArea.Value = Math.Max(z, 0);
      GenerateUpdate();
    }

    private void CalcArmorSection_Click(object sender, EventArgs e)
    {
      if (!double.TryParse((spnConductorResistance.Value ?? 0).ToString(), out double d)) return;
      if (!double.TryParse((spnArmorDiameter.Value ?? 0).ToString(), out double j)) return;
      if (!double.TryParse((spnScreenDiameter.Value ?? 0).ToString(), out double a)) return;
      if (!double.TryParse((spnScreenThickness.Value ?? 0).ToString(), out double l)) return;

      if (!double.TryParse((spnConductorDiameter.Value ?? 0).ToString(), out double x)) return;
      if (!double.TryParse((spnConductorThickness.Value ?? 0).ToString(), out double h)) return;

      // The inner diameter takes the larger of the insulated conductor's and the screen's outer
      // reach, both offset by d. For d = 10, x = 8 and h = 2 the conductor side is 16; for a = 20
      // and l = 1 the screen side is 21; so t4 = 42. Unlike Accept_Click, it does not depend on
      // whether any screen field is set.
      double t4 = 2 * Math.Max(d + x / 2 + h, d + a / 2 + l);

      // A negative ring, from an armour diameter below t4, is clamped to 0 before being stored.
      double n = Math.PI * (Math.Pow(j, 2) - Math.Pow(t4, 2)) / 4 * (1 - HFX.TN);
      spnArmorArea.Value = Math.Max(n, 0);
      GenerateUpdate();
    }
  }
}
