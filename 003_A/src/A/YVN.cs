/*
 * Builds the coefficient matrices of the node equations for a two-circuit line model, and the
 * conductor coupling data around them. XN and FN walk the enabled elements in order. For each
 * element they read its impedance from the O column and the node relation lists in ffh.Nodes, then
 * fill the nine SparseMatrix fields; FN reaches the same entries through CompactMatrix holders.
 * The DHN overload gathers per-conductor values and hands the result to THN when ffh.VN exceeds
 * HFX.TX. The two overloads taking LTN fill a rows-by-columns coupling table between a first block
 * of elements and the block after it, using THN.XN or a screen formula.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using XGSLab;
using XGSLabData.db;
using XGSLabData.Classes.Support;
using PRIROBEXLibrary.Classes.Matrix;

namespace A
{
  /// <summary>
  /// Holds the node-equation coefficient matrices of a double-circuit line and the conductor
  /// coupling matrices. O is the per-element impedance column, read as O[idx, 1], and the SparseMatrix fields
  /// are the coefficient matrices filled entry by entry.
  /// </summary>
  public class YVN : YIN, IDisposable
  {
    public Complex[,] O;
    /// <summary>
    /// The nine coefficient matrices are created once with the instance, and neither XN nor FN
    /// clears them. A second build on the same object therefore makes its SparseMatrix.O calls on
    /// matrices that already went through the first build's calls. Row and column numbers for them
    /// are global element positions idx, counted as in the O column.
    /// </summary>
    public SparseMatrix fdv = new SparseMatrix(1000, 0);
    public SparseMatrix AN = new SparseMatrix(1000, 0);
    public SparseMatrix NN = new SparseMatrix(1000, 0);
    public SparseMatrix fdw = new SparseMatrix(1000, 0);
    public SparseMatrix fdx = new SparseMatrix(1000, 0);
    public SparseMatrix JN = new SparseMatrix(1000, 0);
    public SparseMatrix EN = new SparseMatrix(1000, 0);
    public SparseMatrix CN = new SparseMatrix(1000, 0);
    public SparseMatrix UN = new SparseMatrix(1000, 0);

    /// <summary>
    /// Passes the application object to YIN; the methods below reach project data, node tables and
    /// settings through ffh.
    /// </summary>
    public YVN(IApplication O) : base(O)
    {
    }

    // Procedure to build full admitance matrix from double circuit input data.
    public bool XN(int O, int AN, BackgroundWorker NN = null)
    {
      // Returns true when every working element has been processed, and false when the worker asks
      // to cancel or any exception occurs, the exception first going to XN(ex). The integer O goes
      // into the creation of the O column. Every element idx, and the idx - 1 and idx + 1
      // neighbours that the formulas read, has to be a valid row of that column.
      try
      {
        // s holds the last reported percent, y the number of elements handled so far, and x, set
        // from the element count before the loop, the divisor.
        int s = 0;
        int x = 1;
        int y = 0;
        // The progress text is looked up once and sent with every ReportProgress call.
        string IDr = ((MainApplication)ffh).O.O(GDN.O(145396));

        // Both counters start at 1 and advance only in the block for se -1 or 2: nodeCounter
        // before that block's second relation pass, sOuterDiagonal at its end. Relation lists are
        // filtered on O == nodeCounter, so global_segment_counter equals the node number too. The
        // row sOuterDiagonal used in the second passes therefore selects the same table row as the
        // first passes.
        int sOuterDiagonal = 1; // diagonal counter for outer diagonal
        int nodeCounter = 1; // number of the node whose relations are collected

        // a1 sums the terms from the ffr relation lists and b1 those from the ffs lists. c1 and d1
        // are factors derived from these sums or from neighbour impedances. dO and dN hold the
        // el_Zs and el_Ze impedances of the segment a relation points to.
        Complex a1, b1, c1, d1, dO, dN;

        a1 = b1 = c1 = d1 = 0;

        // Retrieve input data for active double-circuit electric model from database
        List<Segments> segments = ffh.Project.ctx.Segments.Local.Where(o => o.Enabled == true && o.source_type == false).OrderBy(o => o.idx).ToList();
        // segments holds the enabled non-source segments and is used only to look up a relation's
        // target by idx. sourceList holds the enabled source segments, sorted so that its first
        // entry has the lowest idx.
        List<Segments> sourceList = ffh.Project.ctx.Segments.Local.Where(o => o.Enabled == true && o.source_type == true).OrderBy(o => o.idx).ToList();

        List<ElementEx> onElements = new List<ElementEx>();
        List<GIN> nl1 = new List<GIN>();
        List<GIN> nl2 = new List<GIN>();

        // These arrays are replaced by the shared ffh.Nodes tables just below. Entries are read as
        // [node number, segment idx], and the code tests them against 1 and -1.
        int[,] node_balance_reciprocal_for_unit_imp_matrix_circuit1 = ZC.AN<int>(segments.Count, segments.Count);
        int[,] node_balance_reciprocal_for_unit_imp_matrix_circuit2 = ZC.AN<int>(segments.Count, segments.Count);

        node_balance_reciprocal_for_unit_imp_matrix_circuit1 = ffh.Nodes.AN;
        node_balance_reciprocal_for_unit_imp_matrix_circuit2 = ffh.Nodes.NN;

        int global_segment_counter = 1;

        int ei = 0;
        int ej = 0;

        // Get a ciruit number of the node fault in this specific segment.
        if (sourceList.Any())
        {
          // With sources present, ei becomes the lowest source idx; otherwise it stays 0, which
          // keeps the full element list.
          Segments source_line = sourceList.First();
          ei = source_line.idx;
        }
        else
        {
          ei = 0;
        }

        // Check if fault is presented
        if (ei != 0)
        {
          // Only elements whose S lies below the first source idx are processed. For example, with
          // ei = 5, elements with S from 1 to 4 stay, and those with S of 5 or more get no
          // impedance and no matrix entries.
          onElements = ffh.OnElements.Where(r => r.S < ei).ToList();
        }
        else
        {
          onElements = ffh.OnElements;
        }

        // Get size of matrix for active lines
        AN = ffh.OnElements.Count - O;

        // Build System
        this.O = ZC.O<Complex>(O, true, 1);// Building matrix
        // Only working elements get an impedance here, so a neighbour read at idx - 1 or idx + 1
        // must itself be in the list for its value to be set by this loop. Inside this method the
        // name AN means the integer parameter; the matrix field is always written as this.AN.
        foreach (ElementEx ele1 in onElements)
        {
          this.O[ele1.idx, 1] = new Complex(ele1.el_Z_Re, ele1.el_Z_Im);
        }
        VL.RN(GDN.O(304860));

        x = onElements.Count;
        foreach (ElementEx elements_cv in onElements)
        {
          // Cancelation condition
          if (NN != null)
          {
            // Returning here leaves the entries already written for earlier elements in the
            // matrices.
            if (NN.CancellationPending)
            {
              return false;
            }
            else
            {
              // Progress uppadation
              if (ffh.qs != 4)
              {
                y++;
                // Integer percent of elements handled; with x = 8, the third element gives 3 * 100
                // / 8 = 37. Progress is skipped when ffh.qs is 4, but cancellation is still
                // checked.
                s = y * 100 / x;
                if (s > 100)
                {
                  s = 100;
                }
                NN.ReportProgress(s, (object)IDr);
              }

            }
          }
          // end

          // Construct coeficients
          c1 = new Complex(0, 0);
          // All four factors are reset for each element, so the relation sums a1 and b1 never
          // carry over from the element before.
          d1 = new Complex(0, 0);

          a1 = new Complex(0, 0);
          b1 = new Complex(0, 0);

          // For an element between two others on its line, c1 * O[idx - 1] equals O[idx - 1] +
          // O[idx], and d1 * O[idx + 1] equals O[idx] + O[idx + 1]. Example: impedances 2, 2 and 4
          // at idx - 1, idx and idx + 1 give c1 = 2, a0 = 4, d1 = 1.5 and b0 = 6. Row idx then
          // gets 0.5 and -0.5 in fdv, and 1/3 and -1/3 in AN. Both neighbour impedances must be
          // non-zero.
          if (elements_cv.se == 0) //Middle node
          {
            int idx = elements_cv.idx;
            c1 = 1 + this.O[idx, 1] / this.O[idx - 1, 1];
            d1 = 1 + this.O[idx, 1] / this.O[idx + 1, 1];

            Complex a0 = c1 * this.O[idx - 1, 1];
            Complex b0 = d1 * this.O[idx + 1, 1];

            // Building matrix of system 
            fdv.O(idx, idx - 1, 2 / a0);
            fdv.O(idx, idx, -2 / a0);

            this.AN.O(idx, idx, 2 / b0);
            this.AN.O(idx, idx + 1, -2 / b0);

            // Building matrix of system 
            this.NN.O(idx, idx - 1, 1 / a0);
            // JN takes twice NN's idx - 1 entry and fdx twice its diagonal, while CN and EN take
            // twice fdw's two entries. On this row, NN equals half of JN plus fdx, and fdw equals
            // half of CN plus EN.
            JN.O(idx, idx - 1, 2 / a0);

            this.NN.O(idx, idx, 1 / a0);
            fdx.O(idx, idx, 2 / a0);

            fdw.O(idx, idx, 1 / b0);
            CN.O(idx, idx, 2 / b0);

            fdw.O(idx, idx + 1, 1 / b0);
            EN.O(idx, idx + 1, 2 / b0);
          }

          // se values 1 and 2 collect the relations of the right node from ffh.Nodes.ffr. An se 2
          // element also enters the -1/2 block below, so it gets both ends from node relations and
          // no idx - 1 or idx + 1 neighbour terms.
          if (elements_cv.se == 1 || elements_cv.se == 2)
          {
            int idx = elements_cv.idx; // Global Position

            // Get all relations inside a node for kirhoff rule. 
            nl1 = ffh.Nodes.ffr.Where(o => o.O == nodeCounter).ToList(); // node list for right node.

            // If neighbors was found. Take into account the influence of the neighboring node on the influence of the current node.
            if (nl1 != null)
            {
              // The first pass only accumulates a1 over every relation of this node. Matrix
              // entries for the related segments come in the second pass, once c1 is known.
              for (int el1 = 0; el1 < nl1.Count(); el1++)
              {
                global_segment_counter = nl1[el1].O;
                ej = nl1[el1].AN;

                // SingleOrDefault throws if two segments share the idx. The explicit throw covers
                // a target that is not among the enabled non-source segments. Either way the outer
                // catch ends the build with false.
                XGSLabData.db.Segments segmentExelem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (segmentExelem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(segmentExelem1.el_Zs_Re, segmentExelem1.el_Zs_Im);
                dN = new Complex(segmentExelem1.el_Ze_Re, segmentExelem1.el_Ze_Im);

                // Self relations are skipped. With k as the table entry, k = 1 adds 2/dO, k = -1
                // adds 2/dN and k = 0 adds nothing. For example, one relation with k = 1 and Zs =
                // 4 gives a1 = 0.5.
                if (global_segment_counter != ej)
                {
                  a1 += node_balance_reciprocal_for_unit_imp_matrix_circuit1[global_segment_counter, ej] * ((node_balance_reciprocal_for_unit_imp_matrix_circuit1[global_segment_counter, ej] + 1) / dO + (node_balance_reciprocal_for_unit_imp_matrix_circuit1[global_segment_counter, ej] - 1) / dN);
                }
              }
            }

            // Continuing the example with O[idx] = 2 and a1 = 0.5, c1 = 1 + 2 * 0.5 / 2 = 1.5.
            // With no non-self relations, a1 stays 0 and c1 is 1, which makes the node terms below
            // zero.
            c1 = 1 + this.O[idx, 1] * a1 / 2;

            // Additional calculation for d1
            if (elements_cv.se == 1)
            {
              // Only an se 1 element has a next element on its own line, so only it reads O[idx +
              // 1]. For se 2, d1 stays 0 and is not used in this block.
              d1 = 1 + this.O[idx, 1] / this.O[idx + 1, 1];
            }

            // a0 equals (a1/2) / (1 + O[idx]·a1/2). In the example, 0.5 / (1.5 · 2) = 1/6, so the
            // fdv diagonal gets -1/3, NN 1/6 and fdx 1/3. O[idx] must be non-zero.
            Complex a0 = (c1 - 1) / (c1 * this.O[idx, 1]);
            Complex b0 = 0;

            if (elements_cv.se == 1)
            {
              b0 = (d1 * this.O[idx + 1, 1]);
            }

            fdv.O(idx, idx, -2 * a0);

            if (elements_cv.se == 1)
            {
              this.AN.O(idx, idx, 2 / b0);
              this.AN.O(idx, idx + 1, -2 / b0);
            }

            this.NN.O(idx, idx, (c1 - 1) / (c1 * this.O[idx, 1]));
            fdx.O(idx, idx, 2 * (c1 - 1) / (c1 * this.O[idx, 1]));

            if (elements_cv.se == 1)
            {
              fdw.O(idx, idx, 1 / b0);
              CN.O(idx, idx, 2 / b0);

              fdw.O(idx, idx + 1, 1 / b0);
              EN.O(idx, idx + 1, 2 / b0);
            }

            // The second pass re-reads the same relation list now that c1 is final. It places each
            // related segment's terms in columns XN + 1 and XN + dv_N, taken from the relation's
            // XN offset.
            nl1 = ffh.Nodes.ffr.Where(o => o.O == nodeCounter).ToList(); // node list for right node.
            if (nl1 != null)
            {
              for (int el1 = 0; el1 < nl1.Count(); el1++)
              {
                global_segment_counter = nl1[el1].O;
                ej = nl1[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  // With k as the table entry, b2 = k(k+1)/(c1·dO), which is 2/(c1·dO) for k = 1
                  // and 0 for k = -1 or 0. The other column's term, k(k-1)/(c1·dN), is 2/(c1·dN)
                  // for k = -1 and 0 otherwise.
                  Complex b2 = new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] + 1), 0) / (c1 * dO);
                  // With dv_N of 1, columns XN + 1 and XN + dv_N coincide. The else branch
                  // therefore adds both terms and writes their sum once to XN + 1.
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    fdv.O(elements_cv.idx, nl1[el1].XN + 1, b2);
                    b2 = new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (c1 * dN);
                    fdv.O(elements_cv.idx, nl1[el1].XN + exElem1.dv_N, b2);
                  }
                  else
                  {
                    b2 += new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (c1 * dN);
                    fdv.O(elements_cv.idx, nl1[el1].XN + 1, b2);
                  }

                  // NN gets the negated half of the k(k+1) term at XN + 1, which is -1/(c1·dO) for
                  // k = 1. That value is doubled into fdx when k is 1 and into JN when k is -1,
                  // and into neither when k is 0.
                  Tuple<int, int, Complex> m4 = new Tuple<int, int, Complex>(elements_cv.idx, nl1[el1].XN + 1, new Complex((-node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx]) * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] + 1), 0) / (new Complex(2, 0) * c1 * dO));
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    this.NN.O(m4.Item1, m4.Item2, m4.Item3);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      fdx.O(elements_cv.idx, nl1[el1].XN + 1, new Complex(2, 0) * m4.Item3);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      JN.O(elements_cv.idx, nl1[el1].XN + 1, new Complex(2, 0) * m4.Item3);
                    }

                    // The XN + dv_N entry keeps a positive sign: k(k-1)/(2·c1·dN), which is
                    // 1/(c1·dN) for k = -1 and 0 for k = 1. The same k test routes its doubled
                    // copy to fdx or JN.
                    m4 = new Tuple<int, int, Complex>(elements_cv.idx, nl1[el1].XN + exElem1.dv_N, new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * c1 * dN));
                    this.NN.O(m4.Item1, m4.Item2, m4.Item3);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      fdx.O(elements_cv.idx, nl1[el1].XN + exElem1.dv_N, new Complex(2, 0) * m4.Item3);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      JN.O(elements_cv.idx, nl1[el1].XN + exElem1.dv_N, new Complex(2, 0) * m4.Item3);
                    }
                  }
                  else
                  {
                    // Single-column case: the k(k+1) and k(k-1) halves are summed into one value
                    // for XN + 1, and fdx or JN get twice that sum.
                    Complex b4a = m4.Item3;
                    int it1 = m4.Item1;
                    int lnOt = m4.Item2;
                    m4 = new Tuple<int, int, Complex>(it1, lnOt, (new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * c1 * dN)) + b4a);
                    this.NN.O(m4.Item1, m4.Item2, m4.Item3);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      fdx.O(elements_cv.idx, nl1[el1].XN + 1, new Complex(2, 0) * m4.Item3);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      JN.O(elements_cv.idx, nl1[el1].XN + 1, new Complex(2, 0) * m4.Item3);
                    }
                  }
                }
              }
            }
          }
          // se -1 and 2 handle the node from ffh.Nodes.ffs, weighted by the circuit2 table. se -1
          // also links the element to the one at idx - 1 on its line.
          if (elements_cv.se == -1 || elements_cv.se == 2)
          {
            int idx = elements_cv.idx; // Global Position

            nl2 = ffh.Nodes.ffs.Where(o => o.O == nodeCounter).ToList();
            if (nl2 != null)// if found then 
            {
              for (int el1 = 0; el1 < nl2.Count(); el1++)
              {
                global_segment_counter = nl2[el1].O;
                ej = nl2[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  // Same rule as for a1, but over the circuit2 table: k = 1 adds 2/dO and k = -1
                  // adds 2/dN.
                  b1 += node_balance_reciprocal_for_unit_imp_matrix_circuit2[global_segment_counter, ej] * ((node_balance_reciprocal_for_unit_imp_matrix_circuit2[global_segment_counter, ej] + 1) / dO + (node_balance_reciprocal_for_unit_imp_matrix_circuit2[global_segment_counter, ej] - 1) / dN);// Transform input data from circuit two to reciprocal one-port circuit
                }
              }
            }

            // nodeCounter advances only here, once per element with se -1 or 2. An se 1 element
            // and the next se -1 element therefore read their relations under the same node
            // number, and an se 2 element reads both lists under one number. Until the end of this
            // block, sOuterDiagonal still holds that number.
            nodeCounter++;

            if (elements_cv.se == -1)
            {
              // For se -1, b12 = c1·O[idx - 1] = O[idx - 1] + O[idx] gives the link to the
              // previous element, as in the middle-node case.
              c1 = 1 + this.O[idx, 1] / this.O[idx - 1, 1];
            }

            // d1 = 1 + O[idx]·b1/2. With no non-self relations, d1 is 1 and the AN, fdw and CN
            // diagonals below are zero.
            d1 = 1 + this.O[idx, 1] * b1 / 2;
            Complex b12 = new Complex(0.0, 0.0);

            if (elements_cv.se == -1)
            {
              b12 = c1 * this.O[idx - 1, 1];
            }

            // Building matrix of system in case with <0
            if (elements_cv.se == -1)
            {
              fdv.O(idx, idx - 1, 2 / b12);
              fdv.O(idx, idx, -2 / b12);
            }

            // Building matrix of system
            this.AN.O(idx, idx, 2 * (d1 - 1) / (d1 * this.O[idx, 1]));

            if (elements_cv.se == -1)
            {
              this.NN.O(idx, idx - 1, 1 / b12);
              JN.O(idx, idx - 1, 2 / b12);

              this.NN.O(idx, idx, 1 / b12);
              fdx.O(idx, idx, 2 / b12);
            }

            // fdw's diagonal has the form of NN's diagonal in the right-node block, with d1 in
            // place of c1. CN and the AN entry above take twice it, AN with a positive sign where
            // fdv took -2·a0.
            fdw.O(idx, idx, (d1 - 1) / (d1 * this.O[idx, 1]));
            CN.O(idx, idx, 2 * (d1 - 1) / (d1 * this.O[idx, 1]));

            // The second pass runs with d1 final. nodeCounter has already advanced, so the row
            // index is sOuterDiagonal, which still equals the number the list was filtered on.
            if (nl2 != null) // if found then calculating
            {
              for (int el1 = 0; el1 < nl2.Count(); el1++)
              {
                global_segment_counter = nl2[el1].O;
                ej = nl2[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  // AN entries carry a minus sign. For k = 1 they are -2/(d1·dO) at XN + 1 and 0
                  // at XN + dv_N; for k = -1 they are 0 and -2/(d1·dN). The else branch subtracts
                  // the second term into the single XN + 1 value.
                  Tuple<int, int, Complex> m4 = new Tuple<int, int, Complex>(elements_cv.idx, nl2[el1].XN + 1, new Complex(-node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] + 1), 0) / (d1 * dO));
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    this.AN.O(m4.Item1, m4.Item2, m4.Item3);
                    m4 = new Tuple<int, int, Complex>(elements_cv.idx, nl2[el1].XN + exElem1.dv_N, new Complex(-node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (d1 * dN));
                    this.AN.O(m4.Item1, m4.Item2, m4.Item3);
                  }
                  else
                  {
                    m4 = new Tuple<int, int, Complex>(m4.Item1, m4.Item2, m4.Item3 - new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (d1 * dN));
                    this.AN.O(m4.Item1, m4.Item2, m4.Item3);
                  }
                  // fdw takes k(k+1)/(2·d1·dO) at XN + 1 and -k(k-1)/(2·d1·dN) at XN + dv_N. The
                  // doubled copy goes to CN when k is -1 and to EN when k is 1, the reverse of the
                  // fdx/JN routing in the right-node block.
                  Tuple<int, int, Complex> m5 = new Tuple<int, int, Complex>(elements_cv.idx, nl2[el1].XN + 1, new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] + 1), 0) / (new Complex(2, 0) * d1 * dO));
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    fdw.O(m5.Item1, m5.Item2, m5.Item3);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      CN.O(elements_cv.idx, nl2[el1].XN + 1, new Complex(2, 0) * m5.Item3);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      EN.O(elements_cv.idx, nl2[el1].XN + 1, new Complex(2, 0) * m5.Item3);
                    }
                    m5 = new Tuple<int, int, Complex>(elements_cv.idx, nl2[el1].XN + exElem1.dv_N, new Complex(-node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * d1 * dN));
                    fdw.O(m5.Item1, m5.Item2, m5.Item3);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      CN.O(elements_cv.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * m5.Item3);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      EN.O(elements_cv.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * m5.Item3);
                    }
                  }
                  else
                  {
                    // Single-column case: the two terms are combined at XN + 1 for fdw. The
                    // doubled copy for CN or EN is written at XN + dv_N, which is the same column
                    // when dv_N is 1.
                    m5 = new Tuple<int, int, Complex>(m5.Item1, m5.Item2, m5.Item3 - new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * d1 * dN));
                    fdw.O(m5.Item1, m5.Item2, m5.Item3);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      CN.O(elements_cv.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * m5.Item3);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      EN.O(elements_cv.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * m5.Item3);
                    }
                  }
                }
              }
            }
            // sOuterDiagonal catches up with nodeCounter here, ready for the next node.
            sOuterDiagonal++;
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        // The caller only sees false; entries written before the failure stay in the matrices.
        XN(ex);
        return false;
      }
    }

    // Procedure to build full admitance matrix from double circuit input data.
    public bool FN(int O, int AN, BackgroundWorker NN = null)
    {
      // Computes the same values at the same positions as XN above, building each one as a
      // CompactMatrix and writing its Value. Parameters, return values, cancellation and counters
      // behave the same way, so the two builders must be edited together to keep agreeing.
      try
      {
        int s = 0;
        int x = 1;
        int y = 0;

        string IDr = ((MainApplication)ffh).O.O(GDN.O(145396));

        int sOuterDiagonal = 1; // diagonal counter for outer diagonal
        int nodeCounter = 1; // number of the node whose relations are collected

        Complex a1, b1, c1, d1, dO, dN;

        a1 = b1 = c1 = d1 = 0;

        // Retrieve input data for active double-circuit electric model from database
        List<Segments> segments = ffh.Project.ctx.Segments.Local.Where(o => o.Enabled == true && o.source_type == false).OrderBy(o => o.idx).ToList();
        List<Segments> sourceList = ffh.Project.ctx.Segments.Local.Where(o => o.Enabled == true && o.source_type == true).OrderBy(o => o.idx).ToList();

        List<ElementEx> onElements = new List<ElementEx>();
        List<GIN> nl1 = new List<GIN>();
        List<GIN> nl2 = new List<GIN>();

        int[,] node_balance_reciprocal_for_unit_imp_matrix_circuit1 = ZC.AN<int>(segments.Count, segments.Count);
        int[,] node_balance_reciprocal_for_unit_imp_matrix_circuit2 = ZC.AN<int>(segments.Count, segments.Count);

        node_balance_reciprocal_for_unit_imp_matrix_circuit1 = ffh.Nodes.AN;
        node_balance_reciprocal_for_unit_imp_matrix_circuit2 = ffh.Nodes.NN;

        int global_segment_counter = 1;

        int ei = 0, ej = 0;

        // Get a ciruit number of the node fault in this specific segment.
        if (sourceList.Any())
        {
          Segments source_line = sourceList.First();
          ei = source_line.idx;
        }
        else
        {
          ei = 0;
        }

        // Check if fault is presented
        if (ei != 0)
        {
          onElements = ffh.OnElements.Where(r => r.S < ei).ToList();
        }
        else
        {
          onElements = ffh.OnElements;
        }

        // Get size of matrix for active lines
        AN = ffh.OnElements.Count - O;

        // Build System
        this.O = ZC.O<Complex>(O, true, 1);// Building matrix
        // Only working elements get an impedance in the O column, so formulas reading idx ± 1 rely
        // on those neighbours being in the list.
        foreach (ElementEx ele1 in onElements)
        {
          this.O[ele1.idx, 1] = new Complex(ele1.el_Z_Re, ele1.el_Z_Im);
        }
        VL.RN(GDN.O(304860));

        x = onElements.Count;
        foreach (ElementEx element in onElements)
        {
          // Cancelation condition
          if (NN != null)
          {
            if (NN.CancellationPending)
            {
              return false; // if cancelation requsted - exit this call iteration.
            }
            else
            {
              // Progress uppadation
              if (ffh.qs != 4)
              {
                y++;
                s = y * 100 / x;
                if (s > 100)
                {
                  s = 100;
                }
                NN.ReportProgress(s, (object)IDr);
              }
            }
          }
          // end

          // Construct coeficients
          c1 = new Complex(0, 0);
          d1 = new Complex(0, 0);
          a1 = new Complex(0, 0);
          b1 = new Complex(0, 0);

          if (element.se == 0) // Middle node
          {
            int idx = element.idx; // Global Position
            c1 = 1 + this.O[idx, 1] / this.O[idx - 1, 1];
            d1 = 1 + this.O[idx, 1] / this.O[idx + 1, 1];

            // The row and column given to each CompactMatrix only restate the position; the writes
            // below pass row and column explicitly and read only Value.
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m1a = new CompactMatrix(idx, idx - 1, 2 / (c1 * this.O[idx - 1, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m1b = new CompactMatrix(idx, idx, -2 / (c1 * this.O[idx - 1, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m2a = new CompactMatrix(idx, idx, 2 / (d1 * this.O[idx + 1, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m2b = new CompactMatrix(idx, idx + 1, -2 / (d1 * this.O[idx + 1, 1]));

            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m3a = new CompactMatrix(idx, idx - 1, 1 / (c1 * this.O[idx - 1, 1]));
            // m4a, m4b, m6a and m6b are built from Value, so they stay exactly twice their NN or
            // fdw counterparts.
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4a = new CompactMatrix(idx, idx - 1, 2 * m3a.Value);
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m3b = new CompactMatrix(idx, idx, 1 / (c1 * this.O[idx - 1, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4b = new CompactMatrix(idx, idx, 2 * m3b.Value);

            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5a = new CompactMatrix(idx, idx, 1 / (d1 * this.O[idx + 1, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6a = new CompactMatrix(idx, idx, 2 * m5a.Value);

            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5b = new CompactMatrix(idx, idx + 1, 1 / (d1 * this.O[idx + 1, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6b = new CompactMatrix(idx, idx + 1, 2 * m5b.Value);

            fdv.O(idx, idx - 1, m1a.Value);
            fdv.O(idx, idx, m1b.Value);
            this.AN.O(idx, idx, m2a.Value);
            this.AN.O(idx, idx + 1, m2b.Value);
            this.NN.O(idx, idx - 1, m3a.Value);
            JN.O(idx, idx - 1, m4a.Value);
            this.NN.O(idx, idx, m3b.Value);
            fdx.O(idx, idx, m4b.Value);
            fdw.O(idx, idx, m5a.Value);
            CN.O(idx, idx, m6a.Value);
            fdw.O(idx, idx + 1, m5b.Value);
            EN.O(idx, idx + 1, m6b.Value);
          }

          if (element.se == 1 || element.se == 2) // node between lines
          {
            int idx = element.idx; // Global Position

            nl1 = ffh.Nodes.ffr.Where(o => o.O == nodeCounter).ToList(); // node list for right node.
            if (nl1 != null)
            {
              for (int el1 = 0; el1 < nl1.Count(); el1++)
              {
                global_segment_counter = nl1[el1].O;
                ej = nl1[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  a1 += node_balance_reciprocal_for_unit_imp_matrix_circuit1[global_segment_counter, ej] * ((node_balance_reciprocal_for_unit_imp_matrix_circuit1[global_segment_counter, ej] + 1) / dO + (node_balance_reciprocal_for_unit_imp_matrix_circuit1[global_segment_counter, ej] - 1) / dN);// Transform input data from circuit one to reciprocal one-port circuit
                }
              }
            }

            // Same c1 as in XN: 1 + O[idx]·a1/2, which is 1 when no non-self relations were found.
            c1 = 1 + this.O[idx, 1] * a1 / 2;

            // Additional calculation for d1
            if (element.se == 1)
            {
              d1 = 1 + this.O[idx, 1] / this.O[idx + 1, 1];
            }

            // Diagonal -2·(c1 - 1)/(c1·O[idx]), matching XN's -2·a0.
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m1a = new CompactMatrix(idx, idx, -2 * (c1 - 1) / (c1 * this.O[idx, 1]));
            fdv.O(idx, idx, m1a.Value);

            if (element.se == 1)
            {
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m1b = new CompactMatrix(idx, idx, 2 / (d1 * this.O[idx + 1, 1]));
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m1c = new CompactMatrix(idx, idx + 1, -2 / (d1 * this.O[idx + 1, 1]));
              this.AN.O(idx, idx, m1b.Value);
              this.AN.O(idx, idx + 1, m1c.Value);
            }

            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m3a = new CompactMatrix(idx, idx, (c1 - 1) / (c1 * this.O[idx, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4a = new CompactMatrix(idx, idx, 2 * m3a.Value);
            this.NN.O(idx, idx, m3a.Value);
            fdx.O(idx, idx, m4a.Value);

            if (element.se == 1)
            {
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4c = new CompactMatrix(idx, idx, 1 / (d1 * this.O[idx + 1, 1]));
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4d = new CompactMatrix(idx, idx, 2 / (d1 * this.O[idx + 1, 1]));

              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4e = new CompactMatrix(idx, idx + 1, 1 / (d1 * this.O[idx + 1, 1]));
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4f = new CompactMatrix(idx, idx + 1, 2 / (d1 * this.O[idx + 1, 1]));
              fdw.O(idx, idx, m4c.Value);
              CN.O(idx, idx, m4d.Value);
              fdw.O(idx, idx + 1, m4e.Value);
              EN.O(idx, idx + 1, m4f.Value);
            }

            // Second pass for the right node. The column positions XN + 1 and XN + dv_N and the k
            // tests match XN.
            nl1 = ffh.Nodes.ffr.Where(o => o.O == nodeCounter).ToList(); // node list for right node.
            if (nl1 != null)
            {
              for (int el1 = 0; el1 < nl1.Count(); el1++)
              {
                global_segment_counter = nl1[el1].O;
                ej = nl1[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  PRIROBEXLibrary.Classes.Matrix.CompactMatrix n1a = new CompactMatrix(element.idx, nl1[el1].XN + 1, new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] + 1), 0) / (c1 * dO));
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    PRIROBEXLibrary.Classes.Matrix.CompactMatrix m1b = new CompactMatrix(element.idx, nl1[el1].XN + exElem1.dv_N, new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (c1 * dN));
                    fdv.O(element.idx, nl1[el1].XN + 1, n1a.Value);
                    fdv.O(element.idx, nl1[el1].XN + exElem1.dv_N, m1b.Value);
                  }
                  else
                  {
                    // Value is mutable, so for a single-column segment the k(k-1) term is added
                    // onto n1a before its only write.
                    n1a.Value += new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (c1 * dN);
                    fdv.O(element.idx, nl1[el1].XN + 1, n1a.Value);
                  }
                  // The same negated half as XN's m4. n3a and m3b double it for fdx when k is 1 or
                  // for JN when k is -1.
                  PRIROBEXLibrary.Classes.Matrix.CompactMatrix m2a = new CompactMatrix(element.idx, nl1[el1].XN + 1, new Complex((-node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx]) * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] + 1), 0) / (new Complex(2, 0) * c1 * dO));
                  if (exElem1.dv_N > 1)// not isolated element
                  {
                    this.NN.O(element.idx, nl1[el1].XN + 1, m2a.Value);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix n3a = new CompactMatrix(element.idx, nl1[el1].XN + 1, new Complex(2, 0) * m2a.Value);
                      fdx.O(element.idx, nl1[el1].XN + 1, n3a.Value);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m3b = new CompactMatrix(element.idx, nl1[el1].XN + 1, new Complex(2, 0) * m2a.Value);
                      JN.O(element.idx, nl1[el1].XN + 1, m3b.Value);
                    }
                    PRIROBEXLibrary.Classes.Matrix.CompactMatrix n4a = new CompactMatrix(element.idx, nl1[el1].XN + exElem1.dv_N, new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * c1 * dN));
                    this.NN.O(element.idx, nl1[el1].XN + exElem1.dv_N, n4a.Value);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5a = new CompactMatrix(element.idx, nl1[el1].XN + exElem1.dv_N, new Complex(2, 0) * n4a.Value);
                      fdx.O(element.idx, nl1[el1].XN + exElem1.dv_N, m5a.Value);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5b = new CompactMatrix(element.idx, nl1[el1].XN + exElem1.dv_N, new Complex(2, 0) * n4a.Value);
                      JN.O(element.idx, nl1[el1].XN + exElem1.dv_N, m5b.Value);
                    }
                  }
                  else
                  {
                    m2a.Value += new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * c1 * dN);
                    this.NN.O(element.idx, nl1[el1].XN + 1, m2a.Value);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5a = new CompactMatrix(element.idx, nl1[el1].XN + 1, new Complex(2, 0) * m2a.Value);
                      fdx.O(element.idx, nl1[el1].XN + 1, m5a.Value);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit1[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5b = new CompactMatrix(element.idx, nl1[el1].XN + 1, new Complex(2, 0) * m2a.Value);
                      JN.O(element.idx, nl1[el1].XN + 1, m5b.Value);
                    }
                  }
                }
              }
            }
          }
          // Relations from ffs with the circuit2 table, as in XN.
          if (element.se == -1 || element.se == 2)
          {
            int idx = element.idx;

            nl2 = ffh.Nodes.ffs.Where(o => o.O == nodeCounter).ToList();
            if (nl2 != null)
            {
              for (int el1 = 0; el1 < nl2.Count(); el1++)
              {
                global_segment_counter = nl2[el1].O;
                ej = nl2[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  b1 += node_balance_reciprocal_for_unit_imp_matrix_circuit2[global_segment_counter, ej] * ((node_balance_reciprocal_for_unit_imp_matrix_circuit2[global_segment_counter, ej] + 1) / dO + (node_balance_reciprocal_for_unit_imp_matrix_circuit2[global_segment_counter, ej] - 1) / dN);// Transform input data from circuit two to reciprocal one-port circuit
                }
              }
            }

            // nodeCounter advances here only, keeping sOuterDiagonal one behind until the end of
            // the block.
            nodeCounter++;

            if (element.se == -1)
            {
              c1 = 1 + this.O[idx, 1] / this.O[idx - 1, 1];
            }

            d1 = 1 + this.O[idx, 1] * b1 / 2;

            if (element.se == -1)
            {
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m2a = new CompactMatrix(idx, idx - 1, 2 / (c1 * this.O[idx - 1, 1]));
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m2b = new CompactMatrix(idx, idx, -2 / (c1 * this.O[idx - 1, 1]));
              fdv.O(idx, idx - 1, m2a.Value);
              fdv.O(idx, idx, m2b.Value);
            }

            // AN diagonal 2·(d1 - 1)/(d1·O[idx]). d1 is 1, and the entry 0, when no non-self
            // relations were found.
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m3a = new CompactMatrix(idx, idx, 2 * (d1 - 1) / (d1 * this.O[idx, 1]));
            this.AN.O(idx, idx, m3a.Value);

            if (element.se == -1)
            {
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m3b = new CompactMatrix(idx, idx - 1, 1 / (c1 * this.O[idx - 1, 1]));
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4a = new CompactMatrix(idx, idx - 1, 2 / (c1 * this.O[idx - 1, 1]));

              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5a = new CompactMatrix(idx, idx, 1 / (c1 * this.O[idx - 1, 1]));
              PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6a = new CompactMatrix(idx, idx, 2 / (c1 * this.O[idx - 1, 1]));
              this.NN.O(idx, idx - 1, m3b.Value);
              JN.O(idx, idx - 1, m4a.Value);
              this.NN.O(idx, idx, m5a.Value);
              fdx.O(idx, idx, m6a.Value);
            }

            // m7b is built from m7a's Value, so the CN diagonal stays twice the fdw diagonal.
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m7a = new CompactMatrix(idx, idx, (d1 - 1) / (d1 * this.O[idx, 1]));
            PRIROBEXLibrary.Classes.Matrix.CompactMatrix m7b = new CompactMatrix(idx, idx, 2 * m7a.Value);
            fdw.O(idx, idx, m7a.Value);
            CN.O(idx, idx, m7b.Value);

            if (nl2 != null)
            {
              for (int el1 = 0; el1 < nl2.Count(); el1++)
              {
                global_segment_counter = nl2[el1].O;
                ej = nl2[el1].AN;

                XGSLabData.db.Segments exElem1 = segments.SingleOrDefault(o => o.idx == ej);
                if (exElem1 == null) { throw new Exception("NO SEGMENT EXCEPTION"); }
                dO = new Complex(exElem1.el_Zs_Re, exElem1.el_Zs_Im);
                dN = new Complex(exElem1.el_Ze_Re, exElem1.el_Ze_Im);
                if (global_segment_counter != ej)
                {
                  // Minus-signed AN terms. With dv_N of 1, the k(k-1) term is subtracted from m4a
                  // before its single write.
                  PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4a = new CompactMatrix(element.idx, nl2[el1].XN + 1, new Complex(-node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] + 1), 0) / (d1 * dO));
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    PRIROBEXLibrary.Classes.Matrix.CompactMatrix m4b = new CompactMatrix(element.idx, nl2[el1].XN + exElem1.dv_N, new Complex(-node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (d1 * dN));
                    this.AN.O(element.idx, nl2[el1].XN + 1, m4a.Value);
                    this.AN.O(element.idx, nl2[el1].XN + exElem1.dv_N, m4b.Value);
                  }
                  else
                  {
                    m4a.Value -= new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (d1 * dN);
                    this.AN.O(element.idx, nl2[el1].XN + 1, m4a.Value);
                  }
                  // fdw entries, with doubled copies going to CN when k is -1 or to EN when k is
                  // 1, as in XN.
                  PRIROBEXLibrary.Classes.Matrix.CompactMatrix m5a = new CompactMatrix(element.idx, nl2[el1].XN + 1, new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] + 1), 0) / (new Complex(2, 0) * d1 * dO));
                  if (exElem1.dv_N > 1) // not isolated element
                  {
                    fdw.O(element.idx, nl2[el1].XN + 1, m5a.Value);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6a = new CompactMatrix(element.idx, nl2[el1].XN + 1, new Complex(2, 0) * m5a.Value);
                      CN.O(element.idx, nl2[el1].XN + 1, m6a.Value);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6b = new CompactMatrix(element.idx, nl2[el1].XN + 1, new Complex(2, 0) * m5a.Value);
                      EN.O(element.idx, nl2[el1].XN + 1, m6b.Value);
                    }
                    PRIROBEXLibrary.Classes.Matrix.CompactMatrix n7a = new CompactMatrix(element.idx, nl2[el1].XN + exElem1.dv_N, new Complex(-node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * d1 * dN));
                    fdw.O(element.idx, nl2[el1].XN + exElem1.dv_N, n7a.Value);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m8a = new CompactMatrix(element.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * n7a.Value);
                      CN.O(element.idx, nl2[el1].XN + exElem1.dv_N, m8a.Value);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m8b = new CompactMatrix(element.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * n7a.Value);
                      EN.O(element.idx, nl2[el1].XN + exElem1.dv_N, m8b.Value);
                    }
                  }
                  else
                  {
                    // Single-column case: the combined value goes to fdw at XN + 1, while the
                    // doubled copy uses XN + dv_N, the same column when dv_N is 1.
                    m5a.Value -= new Complex(node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] * (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] - 1), 0) / (new Complex(2, 0) * d1 * dN);
                    fdw.O(element.idx, nl2[el1].XN + 1, m5a.Value);
                    if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == -1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6a = new CompactMatrix(element.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * m5a.Value);
                      CN.O(element.idx, nl2[el1].XN + exElem1.dv_N, m6a.Value);
                    }
                    else if (node_balance_reciprocal_for_unit_imp_matrix_circuit2[sOuterDiagonal, exElem1.idx] == 1)
                    {
                      PRIROBEXLibrary.Classes.Matrix.CompactMatrix m6b = new CompactMatrix(element.idx, nl2[el1].XN + exElem1.dv_N, new Complex(2, 0) * m5a.Value);
                      EN.O(element.idx, nl2[el1].XN + exElem1.dv_N, m6b.Value);
                    }
                  }
                }
              }
            }
            sOuterDiagonal++;
          }
        }
        return true;  // if all ok
      }
      catch (Exception ex)
      {
        XN(ex);
        return false; // if NOT all ok
      }
    }

    /// <summary>
    /// Fills a new DHN with the elements, soil zones, complex inputs and per-conductor values, and
    /// returns it. Exceptions are rethrown, except when the worker EN has a pending cancellation;
    /// then the method returns null, so callers must handle null.
    /// </summary>
    public DHN XN(List<ElementEx> O, List<SoilZoneItems> AN, Complex NN, Complex XN, Complex FN, int JN, BackgroundWorker EN = null, bool CN = true)
    {
      try
      {
        // UN is the THN instance that may receive vn below; it is dropped before returning.
        THN UN = new THN(ffh);
        DHN vn = new DHN(1, 1);

        List<Conductors> listConductorsActiveAll = YB.ksq(ffh);
        Conductors conductor = null;
        LinkProperties LP1 = new LinkProperties();

        // Library tables are turned into lists once and handed to every LinkProperties call in the
        // loop.
        List<LibConductors> LCl = ffh.Project.ctx.LibConductors.Local.ToList();
        List<LibLines> LLl = ffh.Project.ctx.LibLines.Local.ToList();
        List<LibCables> LCa = ffh.Project.ctx.LibCables.Local.ToList();
        List<LibSC> LSC = ffh.Project.ctx.LibSC.Local.ToList();
        List<LibMaterials> LM = ffh.Project.ctx.LibMaterials.Local.ToList();

        List<ElementEx> ConductorList = new List<ElementEx>();
        List<ElementEx> DistinctConductorList = new List<ElementEx>();
        List<int> lIdConductorMain = new List<int>();

        // Props of Circuit
        vn.O = O;

        // Power System base parameters
        vn.gey = ffh.Project.ctx.Conductors.Local.Where(r => r.Enabled == true && r.source_type == false).Sum(r => r.dv_N);
        // gey is the total dv_N over enabled non-source conductors. The four ComplexMatrix fields
        // are created with (gey, 1).
        vn.gez = new ComplexMatrix(vn.gey, 1);
        vn.gfa = new ComplexMatrix(vn.gey, 1);
        vn.gfb = new ComplexMatrix(vn.gey, 1);
        vn.gfc = new ComplexMatrix(vn.gey, 1);

        // Arguments are stored under the DHN's own field names: AN to gen, NN to geo, FN to vn.NN,
        // XN to vn.AN, CN to ges and EN to gfe. The parameter and field names do not match, so
        // read these pairs carefully.
        vn.gen = AN;
        vn.geo = NN;
        vn.NN = FN;
        vn.AN = XN;
        vn.ges = CN;
        vn.ger = ffh.VN;
        vn.geq = HFX.YN;

        vn.gfe = EN;

        // Six arrays with one slot per element of O, in list order. Slots start at zero, and those
        // of skipped conductors stay zero.
        vn.geu = new double[O.Count()];
        vn.gev = new double[O.Count()];
        vn.FN = new double[O.Count()];
        vn.gew = new Complex[O.Count()];
        vn.gex = new double[O.Count()];
        vn.XN = new double[O.Count()];

        // c is a 1-based position, so slot c - 1 belongs to the current element. It advances on
        // both the skip path and the normal path, which keeps slots aligned with O.
        int c = 1;
        foreach (ElementEx el23 in O)
        {
          // SingleOrDefault throws when two active conductors share the idx. A missing conductor
          // leaves conductor null, so the IDMain read throws. Both cases land in the catch below.
          conductor = listConductorsActiveAll.SingleOrDefault(o => o.idx == el23.C);

          // Conductors with IDMain 0 are skipped and keep zeros in every array.
          if (conductor.IDMain == 0)
          {
            c++;
            continue;
          }

          // Conductors sharing this IDMain are ordered by ID. The lowest ID is taken as the main
          // conductor; the others are identified by their position in this list, which is also
          // passed to LinkProperties.
          lIdConductorMain = listConductorsActiveAll.Where(o => o.IDMain == conductor.IDMain).OrderBy(o => o.ID).Select(o => o.ID).ToList();
          if (lIdConductorMain.IndexOf(conductor.ID) == 0) // main conductor
          {
            LP1 = new LinkProperties(conductor.IdCondType, conductor.IdCond, LCl, LCa, LLl, LSC, LM, GDN.O(4905));
            // For the main conductor, FN gets (Dm1 - 2·Tm)/1000 (Dm1 = 20 and Tm = 2 give 0.016),
            // XN gets Tm/1000 and gex gets Mur1.
            vn.FN[c - 1] = (LP1.Dm1 - 2 * LP1.Tm) / 1000.0;
            vn.gex[c - 1] = LP1.Mur1;
            vn.XN[c - 1] = LP1.Tm / 1000.0;
          }
          else
          {
            // The other group members fill geu with Rc/1000 and gev with XL.AN of Ac; their FN,
            // gex and XN slots stay zero.
            LP1 = new LinkProperties(conductor.IdCondType, conductor.IdCond, LCl, LCa, LLl, LSC, LM, GDN.O(4902), lIdConductorMain.IndexOf(conductor.ID));
            vn.geu[c - 1] = LP1.Rc / 1000.0;
            vn.gev[c - 1] = XL.AN(LP1.Ac);
          }
          c++;
        }

        // The THN step runs only when ffh.VN exceeds HFX.TX; otherwise vn is returned with just
        // the collected values. Any entry in gfd after the step is raised as an exception, unless
        // the worker is cancelling.
        if (ffh.VN > HFX.TX)
        {
          UN.XN(vn);
          if ((EN == null || EN.CancellationPending != true) && vn.gfd.Any())
          {
            throw new Exception(vn.gfd.ToString());
          }
        }

        UN = null;
        return vn;
      }
      catch (Exception ex)
      {
        // Failures, including the one raised from gfd above, are rethrown as a plain Exception
        // carrying the caught message. Only during a pending cancellation does a failure become a
        // null result.
        if (EN == null || EN.CancellationPending != true)
        {
          throw new Exception(ex.Message);
        }
        return null;
      }
    }

    // Подсчет прямой матрицы инверсии
    public Complex[,] XN(int O, int AN, List<ElementEx> NN, LTN XN, bool FN = true)
    {
      // Fills a table of couplings between the first O elements of NN (one row each) and the next
      // AN elements (one column each), so NN needs at least O + AN entries. Rows are N1 and
      // columns are N2 - O, both counted from 1. Returns null when the worker asks to cancel.
      Complex[,] a = ZC.AN<Complex>(O, AN);

      int fd = 0; // Progress indicator value

      // Цикл по фазам
      int stateMain = 0;

      int iProgress = O; // Index for progress bar
      int iProgress1 = 0;  // Index for progress bar
      string progressMessage = ((MainApplication)ffh).O.O(GDN.O(145396));

      // Progress and cancellation are handled once per row, and only when XN.gji is set and FN is
      // true. The percent is rows done · 100 / O; for example, 3 of 4 rows report 75.
      for (int N1 = 1; N1 <= O; N1++)
      {
        if (XN.gji != null)
        {
          if (FN == true)
          {
            if (XN.gji.CancellationPending)
            {
              return null;
            }
            //Progress of data collection
            iProgress1++;
            fd = (iProgress1 * 100) / (iProgress);
            if (fd > 100)
            {
              fd = 100;
            }
            XN.gji.ReportProgress(fd, progressMessage);
          }
        }
        // Distance of source
        LLX S1 = new LLX(NN[N1-1].ly_xs, NN[N1-1].ly_ys, NN[N1-1].ly_zs);
        // Start and end points of the row element come from its ly_ coordinates; the column
        // element's points are built the same way inside the loop.
        LLX C1 = new LLX(NN[N1-1].ly_xe, NN[N1-1].ly_ye, NN[N1-1].ly_ze);

        // Цикл по контурам
        for (int N2 = 1 + O; N2 <= AN + O; N2++)
        {
          // Distance of contour
          LLX S2 = new LLX(NN[N2-1].ly_xs, NN[N2-1].ly_ys, NN[N2-1].ly_zs);
          LLX C2 = new LLX(NN[N2-1].ly_xe, NN[N2-1].ly_ye, NN[N2-1].ly_ze);
          
          // stateMain classifies the pair by the heights of the two midpoints: both at or above
          // zero gives 1, both below gives 2, row above and column below gives 3, row below and
          // column above gives 4. For example, row heights -0.5 and -0.7 (midpoint -0.6) with
          // column heights 0 and 2 (midpoint 1) give 4.
          if (((S1.Z + C1.Z) / 2 >= 0) & ((S2.Z + C2.Z) / 2 >= 0))
          {
            stateMain = 1;
          }
          else if ((((S1.Z + C1.Z) / 2 < 0) & ((S2.Z + C2.Z) / 2 < 0)))
          {
            stateMain = 2;
          }
          else if ((((S1.Z + C1.Z) / 2 >= 0) & ((S2.Z + C2.Z) / 2 < 0)))
          {
            stateMain = 3;
          }
          else if ((((S1.Z + C1.Z) / 2 < 0) & ((S2.Z + C2.Z) / 2 >= 0)))
          {
            stateMain = 4;
          }
          // QW marks a pair whose elements sit under the same main screen; such pairs take
          // impScreen instead of THN.XN.
          Complex impScreen = new Complex(0, 0);
          bool QW = false;
          List<int> lscreen = new List<int>();

          // Write screen impedance to another circuit            
          if (NN[N1-1].iId_main_screened_elemental > 0)
          {
            if (NN[N2-1].iId_main_screened_elemental > 0)
            {
              // Both elements must carry the same positive iId_main_screened_elemental; a zero on
              // either side skips the screen path.
              if (NN[N1-1].iId_main_screened_elemental == NN[N2-1].iId_main_screened_elemental)
              {
                QW = true;
                int ixScreenCond = NN[N1-1].iId_main_screened_elemental;
                // curSurgeImp is read from PN through the row element's ghz entry and is the
                // divisor inside both logarithms below, so it must be non-zero.
                double curSurgeImp = XN.PN[XN.ghz[N1-1], 1];

                if ((N1) != (N2))
                {
                  if ((N1 != ixScreenCond) && (N2 != ixScreenCond))
                  {
                    // When neither element is the screen conductor itself, Om11 and Om12 are the
                    // QN values of the row and column elements. r0 comes from FieldGeometry.O
                    // applied to the positions QN·cos(BN), QN·sin(BN), with z = 0.
                    double Om11 = XN.QN[N1, 1];
                    double Om12 = XN.QN[N2, 1];
                    double r1 = NN[N1 - 1].cs_d_m;
                    double r0 = FieldGeometry.O((XN.QN[N1, 1] * Math.Cos(XN.BN[N1, 1])), (XN.QN[N1, 1] * Math.Sin(XN.BN[N1, 1])), 0, (XN.QN[N2, 1] * Math.Cos(XN.BN[N2, 1])), (XN.QN[N2, 1] * Math.Sin(XN.BN[N2, 1])), 0);
                    // r1p = sqrt(16·Om11²·Om12² + R⁴ - 4R²(Om11² + Om12² - r0²)) / (2·r0), with R
                    // = curSurgeImp. For example, Om11 = Om12 = R = r0 = 1 gives sqrt(13)/2 ≈
                    // 1.803. A finite result needs a non-zero r0 and a non-negative radicand.
                    Double r1p = Math.Sqrt(16 * Math.Pow(Om11, 2) * Math.Pow(Om12, 2) + Math.Pow(curSurgeImp, 4) - 4 * Math.Pow(curSurgeImp, 2) * ( Math.Pow(Om11, 2) + Math.Pow(Om12, 2) - Math.Pow(r0, 2))) / (2 * r0);

                    // impScreen multiplies dv_l, ffh.nk.O, HFX.ZX, the screen conductor's GN value
                    // and ffh.VN by ln(r1p/R) + ln(cs_d_m/R), with cs_d_m taken from NN[ghz]. The
                    // screen conductor's Z_ext_screened_for_Mvs is then added.
                    impScreen = new Complex(NN[N1 - 1].dv_l, 0) * ffh.nk.O * new Complex(HFX.ZX, 0) * new Complex(XN.GN[ixScreenCond, 1], 0) * new Complex(ffh.VN, 0) *
                          new Complex((Math.Log(r1p / curSurgeImp) + Math.Log(NN[XN.ghz[N1-1]].cs_d_m / curSurgeImp)), 0);
                    impScreen = impScreen + NN[ixScreenCond-1].Z_ext_screened_for_Mvs;
                  }
                  else if (N1 == ixScreenCond)
                  {
                    // If either element is the screen conductor, the pair gets only its
                    // Z_ext_screened_for_Mvs.
                    impScreen = NN[ixScreenCond-1].Z_ext_screened_for_Mvs;
                  }
                  else if (N2 == ixScreenCond)
                  {
                    impScreen = NN[ixScreenCond-1].Z_ext_screened_for_Mvs;
                  }
                }
              }
            }
          }
          // Continue without self impedance
          if ((stateMain != 0) & (!QW))
          {
            // THN.XN receives both zones, the four endpoints, the negated first gij value, ghx,
            // ghy, ffh.VN, the el_dKsi and el_dKui values of both elements, and stateMain. A pair
            // that reaches neither write keeps whatever ZC.AN put in a.
            a[N1, N2 - O] = THN.XN(ffh, NN[N1-1].IDZone, NN[N2-1].IDZone, XN.gih, S1, C1, S2, C2, -XN.gij[0], XN.ghx, XN.ghy, ffh.VN, NN[N1-1].el_dKsi, NN[N1-1].el_dKui, NN[N2-1].el_dKsi, NN[N2-1].el_dKui, stateMain);
          }
          // If impedance put in the impedance
          if (QW)
          {
            a[N1, N2 - O] = impScreen;
          }
        }
      }
      return a;
    }

    // Подсчет уточненной матрицы инверсии
    public ComplexMatrix XN(int O, int AN, List<ElementEx> NN, LTN XN, int FN, bool JN = true)
    {
      // Builds the same table as the Complex[,] overload, written through set_O into a
      // ComplexMatrix created with (O, AN). It reports progress when XN.gji is set and JN is true,
      // but never checks CancellationPending, so it always runs to the end and never returns null.
      ComplexMatrix a = new ComplexMatrix(O, AN);

      int fd = 0; // Progress indicator value

      // Loop by phases i -> N
      int stateMain = 0;

      int iProgress = O; // Index for progress bar
      int iProgress1 = 0;  // Index for progress bar

      string progressMessage = ((MainApplication)ffh).O.O(GDN.O(145396));

      for (int N1 = 1; N1 < O + 1; N1++)
      {
        if (XN.gji != null)
        {
          if (JN == true)
          {
            iProgress1++;
            // Percent of rows done, clamped at 100; for example, O = 8 at the fifth row gives 62.
            fd = (iProgress1 * 100) / (iProgress);
            if (fd > 100)
            {
              fd = 100;
            }
            XN.gji.ReportProgress(fd, progressMessage);
          }
        }
        LLX S1 = new LLX(NN[N1-1].ly_xs, NN[N1-1].ly_ys, NN[N1-1].ly_zs);
        LLX C1 = new LLX(NN[N1-1].ly_xe, NN[N1-1].ly_ye, NN[N1-1].ly_ze);

        for (int N2 = 1 + O; N2 <= AN + O; N2++)
        {
          LLX S2 = new LLX(NN[N2-1].ly_xs, NN[N2-1].ly_ys, NN[N2-1].ly_zs);
          LLX C2 = new LLX(NN[N2-1].ly_xe, NN[N2-1].ly_ye, NN[N2-1].ly_ze);

          // Same four-way height test as the other overload; each pair gets 1 to 4 when its
          // heights compare as numbers.
          if (((S1.Z + C1.Z) / 2 >= 0) & ((S2.Z + C2.Z) / 2 >= 0))
          {
            stateMain = 1;
          }
          else if ((((S1.Z + C1.Z) / 2 < 0) & ((S2.Z + C2.Z) / 2 < 0)))
          {
            stateMain = 2;
          }
          else if ((((S1.Z + C1.Z) / 2 >= 0) & ((S2.Z + C2.Z) / 2 < 0)))
          {
            stateMain = 3;
          }
          else if ((((S1.Z + C1.Z) / 2 < 0) & ((S2.Z + C2.Z) / 2 >= 0)))
          {
            stateMain = 4;
          }

          Complex impScreen = new Complex(0, 0);
          bool QW = false;
          List<int> lscreen = new List<int>();
          // Write screen impedance to another circuit 
          if (NN[N1-1].iId_main_screened_elemental > 0)
          {
            if (NN[N2-1].iId_main_screened_elemental > 0)
            {
              if (NN[N1-1].iId_main_screened_elemental == NN[N2-1].iId_main_screened_elemental)
              {
                // Same screen rule: pairs under one main screen use the screen formula, or the
                // screen conductor's own impedance when either element is that conductor.
                QW = true;
                int ixScreenCond = NN[N1-1].iId_main_screened_elemental;
                double curSurgeImp = XN.PN[XN.ghz[N1-1], 1];

                if ((N1) != (N2))
                {
                  if ((N1 != ixScreenCond) && (N2 != ixScreenCond))
                  {
                    double Om11 = XN.QN[N1, 1];
                    double Om12 = XN.QN[N2, 1];
                    double r1 = NN[N1-1].cs_d_m;
                    double r0 = FieldGeometry.O((XN.QN[N1, 1] * Math.Cos(XN.BN[N1, 1])), (XN.QN[N1, 1] * Math.Sin(XN.BN[N1, 1])), 0, (XN.QN[N2, 1] * Math.Cos(XN.BN[N2, 1])), (XN.QN[N2, 1] * Math.Sin(XN.BN[N2, 1])), 0);
                    Double r1p = Math.Sqrt(16 * Math.Pow(Om11, 2) * Math.Pow(Om12, 2) + Math.Pow(curSurgeImp, 4) - 4 * Math.Pow(curSurgeImp, 2) * (Math.Pow(Om11, 2) + Math.Pow(Om12, 2) - Math.Pow(r0, 2))) / (2 * r0);

                    impScreen = new Complex(NN[N1 - 1].dv_l, 0) * ffh.nk.O * new Complex(HFX.ZX, 0) * new Complex(XN.GN[ixScreenCond, 1], 0) * new Complex(ffh.VN, 0) *
                          new Complex((Math.Log(r1p / curSurgeImp) + Math.Log(NN[XN.ghz[N1 - 1]].cs_d_m / curSurgeImp)), 0);

                    impScreen = impScreen + NN[ixScreenCond-1].Z_ext_screened_for_Mvs;
                  }
                  else if (N1 == ixScreenCond)
                  {
                    impScreen = NN[ixScreenCond-1].Z_ext_screened_for_Mvs;
                  }
                  else if (N2 == ixScreenCond)
                  {
                    impScreen = NN[ixScreenCond-1].Z_ext_screened_for_Mvs;
                  }
                }
              }
            }
          }
          // Continutue without self impedance
          if ((stateMain != 0 ) & (!QW))
          {
            // set_O takes the same 1-based row and shifted column as the array overload.
            a.set_O(N1, N2 - O, THN.XN(ffh, NN[N1-1].IDZone, NN[N2-1].IDZone, XN.gih, S1, C1, S2, C2, -XN.gij[0], XN.ghx, XN.ghy, ffh.VN, NN[N1-1].el_dKsi, NN[N1-1].el_dKui, NN[N2-1].el_dKsi, NN[N2-1].el_dKui, stateMain));
          }
          // If impedance put in the impedance
          if ( QW )
          {
            a.set_O(N1, N2 - O, impScreen);
          }
        }
      }
      return a;
    }

    /// <summary>
    /// Returns HFX.YN reduced by integer division when O is large compared with AN + NN: more than
    /// 10 times the sum gives a fifth, more than 5 times gives a half, otherwise the full value.
    /// For example, with a base of 20 and AN + NN = 3, O = 40 gives 4, O = 20 gives 10 and O = 10
    /// gives 20.
    /// </summary>
    private int XN(double O, double AN, double NN)
    {
      int a = HFX.YN;

      if (O > 10 * (NN + AN))
      {
        a = a / 5;
      }
      else if (O > 5 * (NN + AN))
      {
        a = a / 2;
      }
      return a;
    }

    /// <summary>
    /// Nothing is released here; the SparseMatrix fields stay referenced by the object.
    /// </summary>
    public void Dispose()
    {
    }
  }
}
