/*
 * Lets the user pick a from conductor and a to conductor, a side (key 1 or -1) and a disconnect
 * flag for each end, then writes them into a Connections entity of the current project. The form
 * opens in one of two ways: with a conductor pair or an existing connection, where both pickers
 * list the non-source conductors, or with a multi-selection that SplitConductors divides into a
 * from group and a to group, each feeding one picker. Every path builds the controls first, then
 * binds the lookups through VN, then preselects conductors, because VN fills the binding sources
 * InitializeComponents creates. The fields connection, conductorGroups and connectionList carry
 * state between the constructors, VN, SetTypeConnection and ApplyClick. Applying resolves both
 * picked conductors, overwrites the connection's fields, adds a new entity to the project context
 * and the caller's list, raises RN, calls UpdateCad and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;

namespace A
{
    public partial class IY : CD
    {
        /// <summary>
        /// Raised by ApplyClick after the connection is written and added, before UpdateCad and
        /// Close, so handlers run while the form is still open; the sender is this form and the
        /// arguments are EventArgs.Empty.
        /// </summary>
        public event EventHandler RN;


        /// <summary>
        /// Backing list for sidesBindingSource, which both side lookups share; VN clears and
        /// refills it with keys 1 and -1, and the chosen key is what ApplyClick unboxes into
        /// from_side and to_side.
        /// </summary>
        List<KeyValuePair<int, string>> sideItems = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// The entity the dialog edits. The first constructor takes it from the conductor pair or
        /// from the existing argument; when it is still null at apply time, ApplyClick fills it, so
        /// it is non-null after a successful apply, which UpdateCad depends on.
        /// </summary>
        Connections connection { get; set; }
        /// <summary>
        /// The caller's list from the first constructor, kept by reference, so a connection
        /// ApplyClick newly adds also appears in the caller's list; it stays null in the second
        /// constructor and the null-conditional add then does nothing.
        /// </summary>
        List<Connections> connectionList { get; set; }
        /// <summary>
        /// The selection given to the second constructor; when set, VN uses it as the candidate
        /// list instead of the non-source conductors.
        /// </summary>
        List<Conductors> selectedConductors { get; set; }
        /// <summary>
        /// Set only by SplitConductors, and only when both groups have items: First feeds the from
        /// lookup and Second the to lookup. The order inside each list matters only to
        /// SetTypeConnection, which takes the first entry of each, because VN sorts both by ID for
        /// display.
        /// </summary>
        Pair<List<Conductors>, List<Conductors>> conductorGroups { get; set; }
        XGSLabModule module { get; set; }
        /// <summary>
        /// Container that owns the three binding sources created with it in InitializeComponents;
        /// Dispose releases it, and it stays null when the second constructor returns before
        /// InitializeComponents runs.
        /// </summary>
        private IContainer components;
        private LabelControl connectionIdLabel;
        private LabelControl connectionCaptionLabel;
        private XtraScrollableControl scrollableControl;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutRoot;
        private Label separatorLabel;
        private SimpleButton applyButton;
        private LayoutControlItem applyButtonItem;
        private EmptySpaceItem bottomSpaceItem;
        private EmptySpaceItem buttonSpaceItem;
        private EmptySpaceItem toConductorCaptionItem;
        private EmptySpaceItem toSideCaptionItem;
        private CheckEdit toDisconnectCheck;
        private EmptySpaceItem toDisconnectCaptionItem;
        private LayoutControlItem toDisconnectItem;
        private EmptySpaceItem fromConductorCaptionItem;
        private EmptySpaceItem fromSideCaptionItem;
        private EmptySpaceItem fromDisconnectCaptionItem;
        private CheckEdit fromDisconnectCheck;
        private LayoutControlItem fromDisconnectItem;
        private EmptySpaceItem secondHeaderItem;
        private EmptySpaceItem firstHeaderItem;
        private LookUpEdit fromSideLookUp;
        private LayoutControlItem fromSideItem;
        /// <summary>
        /// Shared by fromSideLookUp and toSideLookUp, so both list the same two side rows from
        /// sideItems.
        /// </summary>
        private BindingSource sidesBindingSource;
        private LookUpEdit toSideLookUp;
        private LayoutControlItem toSideItem;
        /// <summary>
        /// Its EditValue is the chosen from conductor's ID as a boxed int (ValueMember is ID) and
        /// is null until a row is chosen; every predicate below unboxes it.
        /// </summary>
        private LookUpEdit fromConductorLookUp;
        private LayoutControlItem fromConductorItem;
        private BindingSource fromConductorsBindingSource;
        private LookUpEdit toConductorLookUp;
        private LayoutControlItem toConductorItem;
        private EmptySpaceItem toTagCaptionItem;
        private TextEdit toTagEdit;
        private LayoutControlItem toTagItem;
        /// <summary>
        /// Read-only display of the from conductor's Tag, written only by FromConductorChanged.
        /// </summary>
        private TextEdit fromTagEdit;
        private EmptySpaceItem fromTagCaptionItem;
        private LayoutControlItem fromTagItem;
        private BindingSource toConductorsBindingSource;

        #region Constructor

        /// <summary>
        /// Opens the dialog for one connection, given either a conductor pair or an existing
        /// connection, plus an optional caller list that receives a newly created connection.
        /// invalid is cleared first and set to true when either given conductor has source_type
        /// set; the form is still fully built in that case, so the caller must check invalid
        /// through the ref argument before showing it.
        /// </summary>
        public IY(IApplication owner, Connections existing, Conductors fromConductor, Conductors toConductor, ref bool invalid, List<Connections> connections = null) : base(owner)
        {
            try
            {
                // base.RN is paired with base.VN in the finally block, which runs even when a
                // later step throws.
                base.RN();
                invalid = false;
                // InitializeComponents must come before InitializeForm, because VN assigns data
                // sources to the binding sources created there.
                InitializeComponents();
                // At this point selectedConductors and conductorGroups are both null, so VN binds
                // every non-source conductor to both conductor lookups.
                InitializeForm(connections);

                if (fromConductor != null)
                {
                    // A conductor with source_type set is rejected as an end: the message is built
                    // with its idx, invalid becomes true, and the rest of the constructor still
                    // runs.
                    if (fromConductor.source_type)
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(96981), fromConductor.idx));
                        invalid = true;
                    }
                }

                if (toConductor != null)
                {
                    // Same check for the to end; when both ends fail, two messages are shown one
                    // after the other.
                    if (toConductor.source_type)
                    {
                        VL.NN(((MainApplication)diy).O.O(GDN.O(96981), toConductor.idx));
                        invalid = true;
                    }
                }


                // The caller's list is stored by reference so ApplyClick can append to it.
                connectionList = connections;
                // A given pair wins over existing: the result of BVN.O for the pair is taken even
                // when it is null, and existing is then ignored, so ApplyClick later reuses or
                // creates the entity.
                if (fromConductor != null && toConductor != null)
                {
                    connection = BVN.O(diy, fromConductor, toConductor);
                }
                else if (existing != null)
                    connection = existing;
                // Only a known connection gets its caption and ID labels filled; for a new link
                // the labels keep the text from the resources.
                if (connection != null)
                    {
                        
                        this.connectionCaptionLabel.Text = ((MainApplication)diy).O.O(GDN.O(105178));
                        this.connectionIdLabel.Text = connection.ID.ToString(HFX.JJ);
                    }

                var tablet = YB.krv(owner);
                module = (XGSLabModule)tablet.Module;

                ((MainApplication)diy).O.O(this);
                ((MainApplication)diy).O.O(layoutControl, this.Name);
                // Runs last, once the lookups have data sources and connection has been chosen.
                SelectConductors(fromConductor, toConductor);
            }
            finally
            {
                base.VN();
            }
        }

        /// <summary>
        /// Opens the dialog from a multi-selection. SplitConductors must divide it into two groups
        /// before any control exists; when it cannot, invalid is set and the form closes without
        /// InitializeComponents running. On success each conductor lookup lists only its own group
        /// and starts on that group's first conductor.
        /// </summary>
        public IY(IApplication owner, List<Conductors> conductors, ref bool invalid) : base(owner)
        {
            try
            {
                // As in the first constructor, the finally block pairs this call with base.VN,
                // also on the early return below.
                base.RN();

                // When the selection cannot be split, invalid is set and construction stops after
                // Close.
                if (!SplitConductors(conductors))
                {
                    invalid = true;
                    Close();
                    return;
                }
                // Stored only after a successful split; VN would use it as the candidate list, but
                // with conductorGroups set it binds the two groups instead.
                selectedConductors = conductors;
                invalid = false;


                // Order matters here: conductorGroups already exists, so the VN call inside
                // InitializeForm binds First to the from lookup and Second to the to lookup
                // instead of all candidates.
                InitializeComponents();
                InitializeForm(null);
                var tablet = YB.krv(owner);
                module = (XGSLabModule)tablet.Module;

                ((MainApplication)diy).O.O(this);
                ((MainApplication)diy).O.O(layoutControl, this.Name);
                // Runs after the data sources are bound, so the IDs it assigns as EditValue match
                // rows in the lookups.
                SetTypeConnection(conductors);
            }
            finally
            {
                base.VN();
            }
        }
        #endregion

        /// <summary>
        /// Sets the form caption and binds the lookups through VN. Any exception is caught and
        /// shown with a prefix and the exception text, so a failed bind leaves the form open with
        /// whatever binding VN had finished rather than aborting the constructor.
        /// </summary>
        private void InitializeForm(List<Connections> connections = null)
        {
            try
            {
                ((MainApplication)diy).O.O(this);
                ((MainApplication)diy).O.O(layoutRoot);
				Text = ((MainApplication)diy).O.O(GDN.O(98651));
                // Passes the caller's connection list on; VN also reads the selectedConductors and
                // conductorGroups fields, so it must run after those are set.
                VN(connections);
            }
            catch (Exception e)
            {
                VL.NN(GDN.O(98674) + e.Message);
            }
        }

        /// <summary>
        /// Preselects the first conductor of each group. With the two-IdCad split that entry is the
        /// lowest ID of the nearest conductor's IDMain block, not always the nearest conductor
        /// itself: a from group reordered to IDs [5, 8, 3, 9] selects 5 even when 8 was closest.
        /// Setting EditValue changes the editor text, which can raise the TextChanged handlers that
        /// fill the tag boxes. Exceptions are caught and reported with a prefix.
        /// </summary>
        private void SetTypeConnection(List<Conductors> conductors)
        {
            try
            {
                // Guards the null pair; First() on either group is safe afterwards because
                // SplitConductors sets the pair only when both lists have items.
                if (conductorGroups == null)
                    return;
                fromConductorLookUp.EditValue = conductorGroups.First.First().ID;
                toConductorLookUp.EditValue = conductorGroups.Second.First().ID;
                // Runs after both conductor IDs are assigned.
                UpdateSides();
            }
            catch (Exception e)
            {
                VL.NN(GDN.O(98601) + e.Message);
            }
        }

        private void ScrollableControlClick(object sender, EventArgs e)
        {
            
        }

        private void FormLoad(object sender, EventArgs e)
        {

        }

        private void InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = ((MainApplication)diy).O.O(GDN.O(98721));
        }

        /// <summary>
        /// Applies the dialog: it resolves both picked conductors, checks that both are enabled,
        /// writes every field of the connection, adds it to the project only when it is not yet
        /// tracked, then raises RN, redraws the link and closes.
        /// </summary>
        private void ApplyClick(object sender, EventArgs e)
        {
            // Any exception in this block, including an unboxing failure when one of the four
            // lookups has no value, is caught and shown with a prefixed message, and the form
            // stays open.
            try
            {
                // Candidates come from the Local collection of the project context, not from the
                // lists VN bound, so source conductors are included here too.
                var all = diy.Project.ctx.Conductors.Local.ToList();
                // SingleOrDefault returns null when no conductor has the chosen ID and throws when
                // two share it; both predicates unbox EditValue as int, so an unset conductor
                // lookup fails here.
                Conductors selectCond1 = all.SingleOrDefault(IsSelectedFrom);
                Conductors selectCond2 = all.SingleOrDefault(IsSelectedTo);
                // This lookup finds the link already stored for the pair, which is reused when the
                // dialog has no connection yet.
                Connections existing = BVN.O(diy, selectCond1, selectCond2);


                // Both ends must be enabled; otherwise a message is shown and the form closes
                // without writing anything.
                if (!selectCond1.Enabled || !selectCond2.Enabled)
                {
                    VL.NN(((MainApplication)diy).O.O(GDN.O(98628)));
                    Close();
                    return;
                }


                // Opened with no existing connection and no conductor pair, the dialog reuses the
                // pair's link or starts a new entity here; otherwise the edited entity is the one
                // chosen in the constructor.
                if (connection == null)
                    connection = existing ?? new XGSLabData.db.Connections();

                // Every field is overwritten on each apply, so an edited connection takes the
                // dialog's values for both ends, sides and flags, and Enabled is forced to true
                // whatever it was before.
                connection.IDProject = diy.Project.IDProject;
                connection.Enabled = true;
                connection.from_id = selectCond1.ID;
                connection.to_id = selectCond2.ID;
                // The side lookups return the keys of sideItems, so from_side and to_side are 1 or
                // -1; an unset side lookup has a null EditValue and the unboxing throws into the
                // catch.
                connection.from_side = (int)fromSideLookUp.EditValue;
                connection.to_side = (int)toSideLookUp.EditValue;
                connection.from_disconnect = fromDisconnectCheck.Checked;
                connection.to_disconnect = toDisconnectCheck.Checked;
                // Adding only when the connection is not yet tracked keeps the same link from
                // being added to Local twice when an existing one is edited.
                if (!diy.Project.ctx.Connections.Local.Contains(connection))
                {
                    diy.Project.ctx.Connections.Local.Add(connection);
                    // Added only together with the Local add, so the caller's list gets no second
                    // copy when an existing link is edited.
                    connectionList?.Add(connection);
                }

                // Runs before the RN handlers and the redraw, so they see the entity already
                // written and added.
                VQN.NN(diy);
                RN?.Invoke(this, EventArgs.Empty);
                // UpdateCad sends connection.ID, so it has to run after the entity is resolved and
                // written above.
                UpdateCad();
                Close();
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(95487) + ex.Message);
            }
        }
        private void FromConductorChanged(object sender, EventArgs e)
        {

            // The cast in MatchesFromSelection needs a value, and the lookup can have none while
            // the editor text changes, so the search is skipped then.
            if (!(fromConductorLookUp.EditValue is int))
                return;
            // Only conductors with source_type false are searched, so picking a row with no match,
            // such as a source conductor from a selection group, leaves the previous tag text in
            // place.
            Conductors value = YB.ksq(diy).Where(x => !x.source_type).ToList().SingleOrDefault(MatchesFromSelection);
            if (value != null)
                fromTagEdit.Text = value.Tag;
        }

        /// <summary>
        /// Fills toTagEdit from the conductor chosen in the to lookup; wired to the lookup's
        /// TextChanged in InitializeComponents.
        /// </summary>
        private void ToConductorChanged(object sender, EventArgs e)
        {

            // Mirrors the from handler's guard, so MatchesToSelection never unboxes a missing
            // value.
            if (!(toConductorLookUp.EditValue is int))
                return;
            List<Conductors> value = YB.ksq(diy).Where(x => !x.source_type).ToList();
            // SingleOrDefault gives null when the chosen ID belongs to a source conductor, and the
            // tag box then keeps its text.
            var tt = value.SingleOrDefault(MatchesToSelection);
            if (tt != null)
                toTagEdit.Text = tt.Tag;
        }

        /// <summary>
        /// Escape closes the form without applying, so nothing is written to the connection and RN
        /// is not raised.
        /// </summary>
        private void KeyDownAction(object sender, KeyEventArgs e)
        {
            //Code for Exit
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Rebuilds the data behind the lookups. The side list is rebuilt from scratch, and both
        /// conductor lookups get either the split groups or, when there are none, the candidate
        /// list (the second constructor's selection, or else every non-source conductor), each
        /// sorted by ascending ID. Public, so it can be called again to refresh the lists.
        /// </summary>
        public void VN(List<Connections> connections = null)
        {
            var all = YB.ksq(diy);

            // Without a selection only conductors with source_type false are offered, matching the
            // constructor check that rejects source conductors as ends.
            var available = all.Where(x => x.source_type == false).ToList();
            // A selection given to the second constructor replaces the non-source list as the
            // candidates, source conductors included.
            var candidates = selectedConductors ?? available;

            var filtered = new List<Conductors>();
            var mainIds = new List<int>();
            var tmp = new Conductors();

            // Clearing first keeps the list at exactly two entries when VN runs more than once.
            sideItems.Clear();
            // Key 1 and key -1 are the only side values the lookups can return; each has its own
            // display text.
            sideItems.Add(new KeyValuePair<int, string>(1, ((MainApplication)diy).O.O(GDN.O(63319))));
            sideItems.Add(new KeyValuePair<int, string>(-1, ((MainApplication)diy).O.O(GDN.O(63342))));
            // One binding source feeds both side lookups, so changing sideItems changes both.
            sidesBindingSource.DataSource = sideItems;

            if (connections == null)
            {
                filtered = candidates;
            }
            else
            {
                foreach (var item in connections)
                {
                    // SingleOrDefault yields null when an end conductor is not among the
                    // candidates, and such an end is skipped.
                    tmp = candidates.SingleOrDefault(x => x.ID == item.from_id);
                    if (tmp != null && !mainIds.Contains(tmp.IDMain))
                        mainIds.Add(tmp.IDMain);
                    tmp = candidates.SingleOrDefault(x => x.ID == item.to_id);
                    if (tmp != null && !mainIds.Contains(tmp.IDMain))
                        mainIds.Add(tmp.IDMain);
                }

                foreach (int d1 in mainIds)
                {
                    var respond = candidates.Where(d => d.IDMain == d1);
                    filtered.AddRange(respond);
                }
            }

            // Without groups both conductor lookups list the same candidates; the early return
            // keeps the group branch from running on a null pair.
            if (conductorGroups == null)
            {
                // Each lookup gets its own OrderBy query over the same candidates, so both show
                // rows in ascending ID order.
                fromConductorsBindingSource.DataSource = candidates.OrderBy(x => x.ID);
                toConductorsBindingSource.DataSource = candidates.OrderBy(x => x.ID);
                return;
            }
            // Groups are shown sorted by ID, whatever nearest-first order SplitConductors built;
            // only SetTypeConnection uses that order.
            fromConductorsBindingSource.DataSource = conductorGroups.First.OrderBy(x => x.ID);
            toConductorsBindingSource.DataSource = conductorGroups.Second.OrderBy(x => x.ID);
        }

        /// <summary>
        /// Passes the single connection ID to the CadManager call and shows the CadStatus text when
        /// the call returns false; with no connection it does nothing.
        /// </summary>
        private void UpdateCad()
        {
            if (connection == null)
                return;
            if (!diy.CadManager.FN(new List<int> { connection.ID }))
                VL.NN(diy.CadManager.CadStatus.ToString());
        }

        /// <summary>
        /// Divides a selection into a from group and a to group, stores them in conductorGroups,
        /// and returns whether that worked. It needs at least two conductors spread over at least
        /// two IdCad values. With exactly two IdCad values each group is one IdCad, reordered so
        /// the IDMain block holding the closest pair of line ends comes first; with three or more,
        /// the first conductor's IDMain block is the from group and everything else is the to
        /// group, whatever its IdCad.
        /// </summary>
        private bool SplitConductors(List<Conductors> selected)
        {
            // Fewer than two conductors cannot form two ends; conductorGroups stays null and the
            // caller closes the form.
            if (selected.Count < 2)
                return false;
            // Distinct keeps first-seen order, so X1 below is the IdCad of the first selected
            // conductor. Conductors with the same IdCad count once: two conductors that both have
            // IdCad 4 give one value and the split fails.
            var list_idCad = selected.Select(x => x.IdCad).Distinct().ToList();
            if (list_idCad.Count < 2)
                return false;
            bool onlyTwo = list_idCad.Count == 2;
            // Working copy, so the RemoveAll calls in the else branch leave the caller's list,
            // which the constructor stores as selectedConductors, untouched.
            var copy = selected.ToList();

            var xlist = new List<Conductors>();
            var xlist2 = new List<Conductors>();
            if (onlyTwo == true)
            {
                var X1 = list_idCad.First();
                var X2 = list_idCad.Last();
                // Each group holds every conductor of one IdCad, sorted by ID before the nearest
                // block is moved to its front.
                xlist.AddRange(copy.Where(x => x.IdCad == X1).OrderBy(x => x.ID));
                xlist2.AddRange(copy.Where(x => x.IdCad == X2).OrderBy(x => x.ID));
                
                // Rebuilt for each from conductor: four end-to-end distances per to conductor, in
                // the order start-start, start-end, end-start, end-end, so entry k belongs to
                // xlist2[k / 4].
                var distances = new List<double>();
                // IDs of the closest pair found so far; the first from conductor always replaces
                // the 0 defaults, because any finite distance is below double.MaxValue.
                var distX1 = 0;
                var distX2 = 0;
                var distance = double.MaxValue;
                foreach (var cond in xlist)
                {
                    // Each conductor's returned line supplies the StartPoint and EndPoint used in
                    // the distance checks.
                    var cond1Line = YSN.O(cond, false);
                    distances.Clear();
                    foreach (var conductor in xlist2)
                    {
                        var cond2Line = YSN.O(conductor, false);
                        distances.Add(cond1Line.StartPoint.DistanceTo(cond2Line.StartPoint));
                        distances.Add(cond1Line.StartPoint.DistanceTo(cond2Line.EndPoint));
                        distances.Add(cond1Line.EndPoint.DistanceTo(cond2Line.StartPoint));
                        distances.Add(cond1Line.EndPoint.DistanceTo(cond2Line.EndPoint));
                    }
                    // Strict less-than keeps the earliest from conductor when two give the same
                    // minimum.
                    if (distances.Min() < distance)
                    {
                        distance = distances.Min();
                        distX1 = cond.ID;
                        // Worked example: with three to conductors there are 12 distances; a
                        // minimum at index 9 gives 9 / 4 = 2, the third to conductor. IndexOf
                        // returns the first index of the minimum, so ties go to the earlier to
                        // conductor.
                        distX2 = xlist2[(distances.IndexOf(distances.Min()) / 4)].ID;
                    }
                }
                // The winning from conductor is found again by ID inside its group.
                var nearest = xlist.FirstOrDefault(X => X.ID == distX1);
                //поставим так, что первое - ближайшее
                var nearestGroup = new List<Conductors>();
                if (nearest != null)
                {
                    // A positive IDMain pulls every from conductor sharing it into the block, in
                    // ID order; with 0 or less only the nearest conductor moves.
                    if (nearest.IDMain > 0)
                        nearestGroup.AddRange(xlist.Where(x => x.IDMain == nearest.IDMain).OrderBy(x => x.ID));
                    else
                        nearestGroup.Add(nearest);
                }

                // Each block member is taken out and reinserted at the next front slot. Trace:
                // from IDs [3, 5, 8, 9], nearest 8 sharing IDMain with 5, block [5, 8]: removing 5
                // and inserting it at 0 gives [5, 3, 8, 9], then removing 8 and inserting it at 1
                // gives [5, 8, 3, 9].
                var ind = 0;
                foreach (var cond in nearestGroup)
                {
                    xlist.Remove(cond);
                    xlist.Insert(ind++, cond);
                }


                // The to group is reordered the same way around the to conductor of the closest
                // pair.
                var nearest2 = xlist2.FirstOrDefault(X => X.ID == distX2);
                
                var nearestGroup2 = new List<Conductors>();
                if (nearest2 != null)
                {
                    if (nearest2.IDMain > 0)
                        nearestGroup2.AddRange(xlist2.Where(x => x.IDMain == nearest2.IDMain).OrderBy(x => x.ID));
                    else
                        nearestGroup2.Add(nearest2);
                }
                ind = 0;
                foreach (var cond in nearestGroup2)
                {
                    xlist2.Remove(cond);
                    xlist2.Insert(ind++, cond);
                }
            }
            else
            {
                // Three or more IdCad values: the from group is the first conductor's IDMain block
                // in ID order, or that conductor alone when its IDMain is 0 or less.
                int IDMain = copy.First().IDMain;
                if (IDMain > 0)
                {
                    xlist.AddRange(copy.Where(x => x.IDMain == IDMain)
                        .OrderBy(x => x.ID));
                    copy.RemoveAll(x => x.IDMain == IDMain);
                }
                else
                {
                    xlist.Add(copy.First());
                    copy.RemoveAt(0);
                }

                int IDMain1 = 0;

                // Iterates a snapshot while copy shrinks; a conductor whose block was already
                // taken finds nothing left and adds nothing. Trace with IDMain values [5, 5, 0, 7,
                // 7, 0]: the from group is the two 5s, and the snapshot [0a, 7a, 7b, 0b] gives the
                // to group [0a, 7a and 7b in ID order, 0b], with 7b adding nothing on its own
                // turn.
                foreach (var item in copy.ToList())
                {
                    IDMain1 = item.IDMain;
                    if (IDMain1 > 0)
                    {
                        xlist2.AddRange(copy.Where(x => x.IDMain == IDMain1)
                            .OrderBy(x => x.ID));
                        copy.RemoveAll(x => x.IDMain == IDMain1);
                    }
                    else
                    {
                        // Looked up in copy by ID, so the entry added is the one still in copy;
                        // the Remove below then drops it.
                        xlist2.Add(copy.FirstOrDefault(x=> x.ID == item.ID));
                        copy.Remove(item);
                    }
                }
            }

            // Both groups must have items. When every remaining conductor shares the first one's
            // positive IDMain, for instance, the to group is empty and the split fails.
            if (xlist.Any())
            {
                if (xlist2.Any())
                    conductorGroups = new Pair<List<Conductors>, List<Conductors>>(xlist, xlist2);
            }


            // conductorGroups starts null and is assigned only just above, so this is true only
            // when both groups were built.
            return conductorGroups != null;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer container and the binding sources it owns when disposing; the null
        /// check covers a form whose InitializeComponents never ran, as on the second constructor's
        /// early return.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds every control. A scrollable panel holds the caption and ID labels, a separator
        /// and a layout control; the layout places the editors in a two-column grid of captions at
        /// x 0, width 100, and controls at x 100, width 120. It also wires the TextChanged handlers
        /// of the conductor lookups, the Apply click and the form's Load and KeyDown events.
        /// </summary>
        private void InitializeComponents()
        {
            this.components = new Container();
            // Texts, sizes, fonts, the icon and the lookup column definitions come from the form's
            // resource set through this manager, keyed by each control's name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IY));
            this.scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.fromTagEdit = new DevExpress.XtraEditors.TextEdit();
            this.toTagEdit = new DevExpress.XtraEditors.TextEdit();
            this.toConductorLookUp = new DevExpress.XtraEditors.LookUpEdit();
            // Binding sources are created with the container, so Dispose releases them with it.
            this.toConductorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fromConductorLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.fromConductorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toSideLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.sidesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fromSideLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.toDisconnectCheck = new DevExpress.XtraEditors.CheckEdit();
            this.fromDisconnectCheck = new DevExpress.XtraEditors.CheckEdit();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.toConductorCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromConductorCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromDisconnectCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromDisconnectItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buttonSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bottomSpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.toDisconnectCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.toSideCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromConductorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.toConductorItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.toSideItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.toDisconnectItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.firstHeaderItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromSideItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.applyButtonItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.secondHeaderItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.toTagCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.toTagItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.fromSideCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromTagCaptionItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.fromTagItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.connectionCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.connectionIdLabel = new DevExpress.XtraEditors.LabelControl();
            // Layout is suspended and each ISupportInitialize object begins init here; each gets a
            // matching EndInit and ResumeLayout at the end, so the properties set in between are
            // applied together.
            this.scrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fromTagEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toTagEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSideLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sidesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromSideLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDisconnectCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDisconnectCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDisconnectCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDisconnectItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDisconnectCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSideCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSideItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDisconnectItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstHeaderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromSideItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applyButtonItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondHeaderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toTagCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toTagItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromSideCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromTagCaptionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromTagItem)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollableControl
            // 
            resources.ApplyResources(this.scrollableControl, "blr");
            this.scrollableControl.Appearance.Options.UseTextOptions = true;
            this.scrollableControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // The panel hosts the layout and the two connection labels; the form itself adds only
            // this panel.
            this.scrollableControl.Controls.Add(this.separatorLabel);
            this.scrollableControl.Controls.Add(this.layoutControl);
            this.scrollableControl.Controls.Add(this.connectionCaptionLabel);
            this.scrollableControl.Controls.Add(this.connectionIdLabel);
            this.scrollableControl.FireScrollEventOnMouseWheel = true;
            this.scrollableControl.Name = "blr";
            this.scrollableControl.Click += new System.EventHandler(this.ScrollableControlClick);
            // 
            // separatorLabel
            // 
            this.separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.separatorLabel, "blu");
            this.separatorLabel.Name = "blu";
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.fromTagEdit);
            this.layoutControl.Controls.Add(this.toTagEdit);
            this.layoutControl.Controls.Add(this.toConductorLookUp);
            this.layoutControl.Controls.Add(this.fromConductorLookUp);
            this.layoutControl.Controls.Add(this.toSideLookUp);
            this.layoutControl.Controls.Add(this.fromSideLookUp);
            this.layoutControl.Controls.Add(this.applyButton);
            this.layoutControl.Controls.Add(this.toDisconnectCheck);
            this.layoutControl.Controls.Add(this.fromDisconnectCheck);
            resources.ApplyResources(this.layoutControl, "bls");
            this.layoutControl.Name = "bls";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(469, 614, 450, 400);
            // The root group's items position the nine editors and the button added above.
            this.layoutControl.Root = this.layoutRoot;
            // 
            // fromTagEdit
            // 
            resources.ApplyResources(this.fromTagEdit, "bmq");
            this.fromTagEdit.Name = "bmq";
            this.fromTagEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.fromTagEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bmq.Properties.Appearance.Font")));
            this.fromTagEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fromTagEdit.Properties.Appearance.Options.UseBackColor = true;
            this.fromTagEdit.Properties.Appearance.Options.UseFont = true;
            this.fromTagEdit.Properties.Appearance.Options.UseForeColor = true;
            this.fromTagEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.fromTagEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Read-only: the tag text is written only by FromConductorChanged.
            this.fromTagEdit.Properties.ReadOnly = true;
            this.fromTagEdit.StyleController = this.layoutControl;
            // 
            // toTagEdit
            // 
            resources.ApplyResources(this.toTagEdit, "bms");
            this.toTagEdit.Name = "bms";
            this.toTagEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.toTagEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bms.Properties.Appearance.Font")));
            this.toTagEdit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toTagEdit.Properties.Appearance.Options.UseBackColor = true;
            this.toTagEdit.Properties.Appearance.Options.UseFont = true;
            this.toTagEdit.Properties.Appearance.Options.UseForeColor = true;
            this.toTagEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.toTagEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Read-only: the tag text is written only by ToConductorChanged.
            this.toTagEdit.Properties.ReadOnly = true;
            this.toTagEdit.StyleController = this.layoutControl;
            // 
            // toConductorLookUp
            // 
            resources.ApplyResources(this.toConductorLookUp, "bmn");
            this.toConductorLookUp.Name = "bmn";
            // The four lookups share this background colour, set apart from the white read-only
            // tag boxes.
            this.toConductorLookUp.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toConductorLookUp.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toConductorLookUp.Properties.Appearance.Options.UseBackColor = true;
            this.toConductorLookUp.Properties.Appearance.Options.UseForeColor = true;
            this.toConductorLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bmn.Properties.Buttons"))))});
            this.toConductorLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmn.Properties.Columns"), resources.GetString("bmn.Properties.Columns1"), ((int)(resources.GetObject("bmn.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmn.Properties.Columns3"))), resources.GetString("bmn.Properties.Columns4"), ((bool)(resources.GetObject("bmn.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmn.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmn.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmn.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmn.Properties.Columns9"), resources.GetString("bmn.Properties.Columns10"), ((int)(resources.GetObject("bmn.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmn.Properties.Columns12"))), resources.GetString("bmn.Properties.Columns13"), ((bool)(resources.GetObject("bmn.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmn.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmn.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmn.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmn.Properties.Columns18"), resources.GetString("bmn.Properties.Columns19"))});
            // The lookup shows the idx column and stores ID, so EditValue is the conductor ID that
            // the predicates unbox as int.
            this.toConductorLookUp.Properties.DataSource = this.toConductorsBindingSource;
            this.toConductorLookUp.Properties.DisplayMember = "idx";
            this.toConductorLookUp.Properties.NullText = resources.GetString("bmn.Properties.NullText");
            this.toConductorLookUp.Properties.ValueMember = "ID";
            this.toConductorLookUp.StyleController = this.layoutControl;
            // Every text change of the to lookup runs ToConductorChanged, which fills toTagEdit.
            this.toConductorLookUp.TextChanged += new System.EventHandler(this.ToConductorChanged);
            // 
            // toConductorsBindingSource
            // 
            this.toConductorsBindingSource.DataSource = typeof(XGSLabData.db.Conductors);
            // 
            // fromConductorLookUp
            // 
            resources.ApplyResources(this.fromConductorLookUp, "bmi");
            this.fromConductorLookUp.Name = "bmi";
            this.fromConductorLookUp.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.fromConductorLookUp.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fromConductorLookUp.Properties.Appearance.Options.UseBackColor = true;
            this.fromConductorLookUp.Properties.Appearance.Options.UseForeColor = true;
            this.fromConductorLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bmi.Properties.Buttons"))))});
            this.fromConductorLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmi.Properties.Columns"), resources.GetString("bmi.Properties.Columns1"), ((int)(resources.GetObject("bmi.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmi.Properties.Columns3"))), resources.GetString("bmi.Properties.Columns4"), ((bool)(resources.GetObject("bmi.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmi.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmi.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmi.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmi.Properties.Columns9"), resources.GetString("bmi.Properties.Columns10"), ((int)(resources.GetObject("bmi.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmi.Properties.Columns12"))), resources.GetString("bmi.Properties.Columns13"), ((bool)(resources.GetObject("bmi.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmi.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmi.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmi.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmi.Properties.Columns18"), resources.GetString("bmi.Properties.Columns19"))});
            // Bound to its own binding source, so VN can give the from lookup a different list
            // than the to lookup.
            this.fromConductorLookUp.Properties.DataSource = this.fromConductorsBindingSource;
            this.fromConductorLookUp.Properties.DisplayMember = "idx";
            this.fromConductorLookUp.Properties.NullText = resources.GetString("bmi.Properties.NullText");
            this.fromConductorLookUp.Properties.ValueMember = "ID";
            this.fromConductorLookUp.StyleController = this.layoutControl;
            // Every text change of the from lookup runs FromConductorChanged, which fills
            // fromTagEdit.
            this.fromConductorLookUp.TextChanged += new System.EventHandler(this.FromConductorChanged);
            // 
            // fromConductorsBindingSource
            // 
            this.fromConductorsBindingSource.DataSource = typeof(XGSLabData.db.Conductors);
            // 
            // toSideLookUp
            // 
            resources.ApplyResources(this.toSideLookUp, "bmk");
            this.toSideLookUp.Name = "bmk";
            this.toSideLookUp.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.toSideLookUp.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toSideLookUp.Properties.Appearance.Options.UseBackColor = true;
            this.toSideLookUp.Properties.Appearance.Options.UseForeColor = true;
            this.toSideLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bmk.Properties.Buttons"))))});
            this.toSideLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmk.Properties.Columns"), resources.GetString("bmk.Properties.Columns1"), ((int)(resources.GetObject("bmk.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmk.Properties.Columns3"))), resources.GetString("bmk.Properties.Columns4"), ((bool)(resources.GetObject("bmk.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmk.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmk.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmk.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmk.Properties.Columns9"), resources.GetString("bmk.Properties.Columns10"), ((int)(resources.GetObject("bmk.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmk.Properties.Columns12"))), resources.GetString("bmk.Properties.Columns13"), ((bool)(resources.GetObject("bmk.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmk.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmk.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmk.Properties.Columns17"))))});
            // Side lookups display Value and store Key, so EditValue is 1 or -1 once a row is
            // chosen.
            this.toSideLookUp.Properties.DataSource = this.sidesBindingSource;
            this.toSideLookUp.Properties.DisplayMember = "Value";
            this.toSideLookUp.Properties.NullText = resources.GetString("bmk.Properties.NullText");
            this.toSideLookUp.Properties.ValueMember = "Key";
            this.toSideLookUp.StyleController = this.layoutControl;
            // 
            // sidesBindingSource
            // 
            this.sidesBindingSource.DataSource = typeof(System.Collections.Generic.KeyValuePair<int, string>);
            // 
            // fromSideLookUp
            // 
            resources.ApplyResources(this.fromSideLookUp, "bmf");
            this.fromSideLookUp.Name = "bmf";
            this.fromSideLookUp.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.fromSideLookUp.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fromSideLookUp.Properties.Appearance.Options.UseBackColor = true;
            this.fromSideLookUp.Properties.Appearance.Options.UseForeColor = true;
            this.fromSideLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("bmf.Properties.Buttons"))))});
            this.fromSideLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmf.Properties.Columns"), resources.GetString("bmf.Properties.Columns1"), ((int)(resources.GetObject("bmf.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmf.Properties.Columns3"))), resources.GetString("bmf.Properties.Columns4"), ((bool)(resources.GetObject("bmf.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmf.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmf.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmf.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("bmf.Properties.Columns9"), resources.GetString("bmf.Properties.Columns10"), ((int)(resources.GetObject("bmf.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("bmf.Properties.Columns12"))), resources.GetString("bmf.Properties.Columns13"), ((bool)(resources.GetObject("bmf.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("bmf.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("bmf.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("bmf.Properties.Columns17"))))});
            // Shares sidesBindingSource with toSideLookUp.
            this.fromSideLookUp.Properties.DataSource = this.sidesBindingSource;
            this.fromSideLookUp.Properties.DisplayMember = "Value";
            this.fromSideLookUp.Properties.NullText = resources.GetString("bmf.Properties.NullText");
            this.fromSideLookUp.Properties.ValueMember = "Key";
            this.fromSideLookUp.StyleController = this.layoutControl;
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "blv");
            this.applyButton.Name = "blv";
            this.applyButton.StyleController = this.layoutControl;
            // The only path that writes the connection; closing by Escape or the window frame
            // skips it.
            this.applyButton.Click += new System.EventHandler(this.ApplyClick);
            // 
            // toDisconnectCheck
            // 
            resources.ApplyResources(this.toDisconnectCheck, "blz");
            this.toDisconnectCheck.Name = "blz";
            this.toDisconnectCheck.Properties.Caption = resources.GetString("blz.Properties.Caption");
            this.toDisconnectCheck.StyleController = this.layoutControl;
            // 
            // fromDisconnectCheck
            // 
            resources.ApplyResources(this.fromDisconnectCheck, "bmb");
            this.fromDisconnectCheck.Name = "bmb";
            this.fromDisconnectCheck.Properties.Caption = resources.GetString("bmb.Properties.Caption");
            this.fromDisconnectCheck.StyleController = this.layoutControl;
            // 
            // layoutRoot
            // 
            this.layoutRoot.AppearanceGroup.BorderColor = System.Drawing.Color.Black;
            this.layoutRoot.AppearanceGroup.Options.UseBorderColor = true;
            this.layoutRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            // The root group draws no border; its items form the grid set by the positions below.
            this.layoutRoot.GroupBordersVisible = false;
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.toConductorCaptionItem,
            this.fromConductorCaptionItem,
            this.fromDisconnectCaptionItem,
            this.fromDisconnectItem,
            this.buttonSpaceItem,
            this.bottomSpaceItem,
            this.toDisconnectCaptionItem,
            this.toSideCaptionItem,
            this.fromConductorItem,
            this.toConductorItem,
            this.toSideItem,
            this.toDisconnectItem,
            this.firstHeaderItem,
            this.fromSideItem,
            this.applyButtonItem,
            this.secondHeaderItem,
            this.toTagCaptionItem,
            this.toTagItem,
            this.fromSideCaptionItem,
            this.fromTagCaptionItem,
            this.fromTagItem});
            this.layoutRoot.Name = "Root";
            // The items span 220 by 336: rows run from y 0 down to the bottom filler, which ends
            // at 297 + 39 = 336.
            this.layoutRoot.Size = new System.Drawing.Size(240, 356);
            this.layoutRoot.TextVisible = false;
            // 
            // toConductorCaptionItem
            // 
            this.toConductorCaptionItem.Location = new System.Drawing.Point(0, 167);
            // The to block starts at y 167, which is the second header's y 132 plus its height 35.
            this.toConductorCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.toConductorCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.toConductorCaptionItem.Name = "emptySpaceItem10";
            this.toConductorCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.toConductorCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.toConductorCaptionItem, "emptySpaceItem10");
            this.toConductorCaptionItem.TextVisible = true;
            // 
            // fromConductorCaptionItem
            // 
            resources.ApplyResources(this.fromConductorCaptionItem, "emptySpaceItem6");
            // The from block starts at y 28, just below the 28-high first header.
            this.fromConductorCaptionItem.Location = new System.Drawing.Point(0, 28);
            this.fromConductorCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.fromConductorCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.fromConductorCaptionItem.Name = "emptySpaceItem6";
            this.fromConductorCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.fromConductorCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fromConductorCaptionItem.TextVisible = true;
            // 
            // fromDisconnectCaptionItem
            // 
            this.fromDisconnectCaptionItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.fromDisconnectCaptionItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.fromDisconnectCaptionItem, "emptySpaceItem4");
            // From rows are 26 high: conductor at 28, tag at 54, side at 80, disconnect at 106,
            // then the second header at 132.
            this.fromDisconnectCaptionItem.Location = new System.Drawing.Point(0, 106);
            this.fromDisconnectCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.fromDisconnectCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.fromDisconnectCaptionItem.Name = "emptySpaceItem4";
            this.fromDisconnectCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.fromDisconnectCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fromDisconnectCaptionItem.TextVisible = true;
            // 
            // fromDisconnectItem
            // 
            this.fromDisconnectItem.Control = this.fromDisconnectCheck;
            resources.ApplyResources(this.fromDisconnectItem, "layoutControlItem7");
            // Placed in the control column beside its caption at x 0.
            this.fromDisconnectItem.Location = new System.Drawing.Point(100, 106);
            this.fromDisconnectItem.MaxSize = new System.Drawing.Size(95, 26);
            this.fromDisconnectItem.MinSize = new System.Drawing.Size(95, 26);
            this.fromDisconnectItem.Name = "layoutControlItem7";
            this.fromDisconnectItem.Size = new System.Drawing.Size(120, 26);
            this.fromDisconnectItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fromDisconnectItem.TextVisible = false;
            // 
            // buttonSpaceItem
            // 
            this.buttonSpaceItem.Location = new System.Drawing.Point(0, 271);
            this.buttonSpaceItem.MaxSize = new System.Drawing.Size(100, 26);
            this.buttonSpaceItem.MinSize = new System.Drawing.Size(100, 26);
            this.buttonSpaceItem.Name = "emptySpaceItem15";
            this.buttonSpaceItem.Size = new System.Drawing.Size(100, 26);
            this.buttonSpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // bottomSpaceItem
            // 
            this.bottomSpaceItem.Location = new System.Drawing.Point(0, 297);
            // Filler from y 297, the row after the button row at 271, closing the grid at the
            // bottom.
            this.bottomSpaceItem.Name = "emptySpaceItem14";
            this.bottomSpaceItem.Size = new System.Drawing.Size(220, 39);
            // 
            // toDisconnectCaptionItem
            // 
            this.toDisconnectCaptionItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.toDisconnectCaptionItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // To rows follow the same 26-high step: conductor at 167, tag at 193, side at 219,
            // disconnect at 245.
            this.toDisconnectCaptionItem.Location = new System.Drawing.Point(0, 245);
            this.toDisconnectCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.toDisconnectCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.toDisconnectCaptionItem.Name = "emptySpaceItem13";
            this.toDisconnectCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.toDisconnectCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.toDisconnectCaptionItem, "emptySpaceItem13");
            this.toDisconnectCaptionItem.TextVisible = true;
            // 
            // toSideCaptionItem
            // 
            this.toSideCaptionItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.toSideCaptionItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.toSideCaptionItem.Location = new System.Drawing.Point(0, 219);
            this.toSideCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.toSideCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.toSideCaptionItem.Name = "emptySpaceItem9";
            this.toSideCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.toSideCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.toSideCaptionItem, "emptySpaceItem9");
            this.toSideCaptionItem.TextVisible = true;
            // 
            // fromConductorItem
            // 
            this.fromConductorItem.Control = this.fromConductorLookUp;
            // Sits beside fromConductorCaptionItem at the same y 28.
            this.fromConductorItem.Location = new System.Drawing.Point(100, 28);
            this.fromConductorItem.MaxSize = new System.Drawing.Size(120, 28);
            this.fromConductorItem.MinSize = new System.Drawing.Size(120, 26);
            this.fromConductorItem.Name = "layoutControlItem17";
            // Three pixels of padding on every side, as on the other lookups and the tag boxes.
            this.fromConductorItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.fromConductorItem.Size = new System.Drawing.Size(120, 26);
            this.fromConductorItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fromConductorItem.TextVisible = false;
            // 
            // toConductorItem
            // 
            this.toConductorItem.Control = this.toConductorLookUp;
            // Sits beside toConductorCaptionItem at the same y 167.
            this.toConductorItem.Location = new System.Drawing.Point(100, 167);
            this.toConductorItem.MaxSize = new System.Drawing.Size(120, 28);
            this.toConductorItem.MinSize = new System.Drawing.Size(120, 26);
            this.toConductorItem.Name = "layoutControlItem16";
            this.toConductorItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.toConductorItem.Size = new System.Drawing.Size(120, 26);
            this.toConductorItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.toConductorItem.TextVisible = false;
            // 
            // toSideItem
            // 
            this.toSideItem.Control = this.toSideLookUp;
            // Sits beside toSideCaptionItem at y 219.
            this.toSideItem.Location = new System.Drawing.Point(100, 219);
            this.toSideItem.MaxSize = new System.Drawing.Size(120, 28);
            this.toSideItem.MinSize = new System.Drawing.Size(120, 26);
            this.toSideItem.Name = "layoutControlItem15";
            this.toSideItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.toSideItem.Size = new System.Drawing.Size(120, 26);
            this.toSideItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.toSideItem.TextVisible = false;
            // 
            // toDisconnectItem
            // 
            this.toDisconnectItem.Control = this.toDisconnectCheck;
            this.toDisconnectItem.Location = new System.Drawing.Point(100, 245);
            this.toDisconnectItem.MaxSize = new System.Drawing.Size(95, 26);
            this.toDisconnectItem.MinSize = new System.Drawing.Size(95, 26);
            this.toDisconnectItem.Name = "layoutControlItem9";
            this.toDisconnectItem.Size = new System.Drawing.Size(120, 26);
            this.toDisconnectItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.toDisconnectItem.TextVisible = false;
            // 
            // firstHeaderItem
            // 
            this.firstHeaderItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.firstHeaderItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            // First header spans the full 220 width at the origin, with its caption aligned to the
            // bottom.
            this.firstHeaderItem.Location = new System.Drawing.Point(0, 0);
            this.firstHeaderItem.MinSize = new System.Drawing.Size(10, 25);
            this.firstHeaderItem.Name = "item1";
            this.firstHeaderItem.Size = new System.Drawing.Size(220, 28);
            this.firstHeaderItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.firstHeaderItem, "item1");
            this.firstHeaderItem.TextVisible = true;
            // 
            // fromSideItem
            // 
            this.fromSideItem.Control = this.fromSideLookUp;
            // Sits beside fromSideCaptionItem at y 80.
            this.fromSideItem.Location = new System.Drawing.Point(100, 80);
            this.fromSideItem.MaxSize = new System.Drawing.Size(120, 26);
            this.fromSideItem.MinSize = new System.Drawing.Size(120, 26);
            this.fromSideItem.Name = "layoutControlItem14";
            this.fromSideItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.fromSideItem.Size = new System.Drawing.Size(120, 26);
            this.fromSideItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fromSideItem.TextVisible = false;
            // 
            // applyButtonItem
            // 
            this.applyButtonItem.Control = this.applyButton;
            // The button sits in the control column at y 271, with buttonSpaceItem filling the
            // caption column of that row.
            this.applyButtonItem.Location = new System.Drawing.Point(100, 271);
            this.applyButtonItem.MaxSize = new System.Drawing.Size(95, 26);
            this.applyButtonItem.MinSize = new System.Drawing.Size(95, 26);
            this.applyButtonItem.Name = "layoutControlItem1";
            this.applyButtonItem.Size = new System.Drawing.Size(120, 26);
            this.applyButtonItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.applyButtonItem.TextVisible = false;
            // 
            // secondHeaderItem
            // 
            this.secondHeaderItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.secondHeaderItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            // The second header is 35 high, taller than the 28 of the first, and separates the
            // from block from the to block.
            this.secondHeaderItem.Location = new System.Drawing.Point(0, 132);
            this.secondHeaderItem.MinSize = new System.Drawing.Size(10, 25);
            this.secondHeaderItem.Name = "emptySpaceItem12";
            this.secondHeaderItem.Size = new System.Drawing.Size(220, 35);
            this.secondHeaderItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.secondHeaderItem, "emptySpaceItem12");
            this.secondHeaderItem.TextVisible = true;
            // 
            // toTagCaptionItem
            // 
            this.toTagCaptionItem.Location = new System.Drawing.Point(0, 193);
            this.toTagCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.toTagCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.toTagCaptionItem.Name = "emptySpaceItem1";
            this.toTagCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.toTagCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.toTagCaptionItem, "emptySpaceItem1");
            this.toTagCaptionItem.TextVisible = true;
            // 
            // toTagItem
            // 
            this.toTagItem.Control = this.toTagEdit;
            // Sits beside toTagCaptionItem at y 193.
            this.toTagItem.Location = new System.Drawing.Point(100, 193);
            this.toTagItem.MaxSize = new System.Drawing.Size(120, 28);
            this.toTagItem.MinSize = new System.Drawing.Size(120, 26);
            this.toTagItem.Name = "layoutControlItem4";
            this.toTagItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.toTagItem.Size = new System.Drawing.Size(120, 26);
            this.toTagItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.toTagItem.TextVisible = false;
            // 
            // fromSideCaptionItem
            // 
            this.fromSideCaptionItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.fromSideCaptionItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.fromSideCaptionItem, "emptySpaceItem5");
            // Caption for the from side row at y 80.
            this.fromSideCaptionItem.Location = new System.Drawing.Point(0, 80);
            this.fromSideCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.fromSideCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.fromSideCaptionItem.Name = "emptySpaceItem5";
            this.fromSideCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.fromSideCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fromSideCaptionItem.TextVisible = true;
            // 
            // fromTagCaptionItem
            // 
            this.fromTagCaptionItem.Location = new System.Drawing.Point(0, 54);
            this.fromTagCaptionItem.MaxSize = new System.Drawing.Size(100, 26);
            this.fromTagCaptionItem.MinSize = new System.Drawing.Size(100, 26);
            this.fromTagCaptionItem.Name = "emptySpaceItem2";
            this.fromTagCaptionItem.Size = new System.Drawing.Size(100, 26);
            this.fromTagCaptionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.fromTagCaptionItem, "emptySpaceItem2");
            this.fromTagCaptionItem.TextVisible = true;
            // 
            // fromTagItem
            // 
            this.fromTagItem.Control = this.fromTagEdit;
            // Sits beside fromTagCaptionItem at y 54.
            this.fromTagItem.Location = new System.Drawing.Point(100, 54);
            this.fromTagItem.Name = "layoutControlItem3";
            this.fromTagItem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.fromTagItem.Size = new System.Drawing.Size(120, 26);
            this.fromTagItem.TextVisible = false;
            // 
            // connectionCaptionLabel
            // 
            this.connectionCaptionLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AN.Appearance.Font")));
            this.connectionCaptionLabel.Appearance.Options.UseFont = true;
            // The caption and ID labels sit on the scrollable panel, outside the layout grid; the
            // first constructor sets their text for a known connection.
            resources.ApplyResources(this.connectionCaptionLabel, "AN");
            this.connectionCaptionLabel.Name = "AN";
            // 
            // connectionIdLabel
            // 
            this.connectionIdLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("blq.Appearance.Font")));
            this.connectionIdLabel.Appearance.Options.UseFont = true;
            this.connectionIdLabel.Appearance.Options.UseTextOptions = true;
            // The connection ID is right-aligned within its label.
            this.connectionIdLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.connectionIdLabel, "blq");
            this.connectionIdLabel.Name = "blq";
            // 
            // IY
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The scrollable panel is the form's only direct child.
            this.Controls.Add(this.scrollableControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("IY.IconOptions.Icon")));
            // No maximize box, while the size grip is shown.
            this.MaximizeBox = false;
            this.Name = "IY";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.FormLoad);
            // Escape is handled by KeyDownAction, which closes the form.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownAction);
            // Resumed in reverse nesting: the panel, then the layout's EndInit and ResumeLayout,
            // then each component's EndInit, and the form last.
            this.scrollableControl.ResumeLayout(false);
            this.scrollableControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fromTagEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toTagEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSideLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sidesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromSideLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDisconnectCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDisconnectCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDisconnectCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromDisconnectItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDisconnectCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSideCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromConductorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toConductorItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSideItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toDisconnectItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstHeaderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromSideItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applyButtonItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondHeaderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toTagCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toTagItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromSideCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromTagCaptionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromTagItem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private bool IsConnectionStart(Conductors conductor)
        {
            return conductor.ID == connection.from_id;
        }

        private bool IsConnectionEnd(Conductors conductor)
        {
            return conductor.ID == connection.to_id;
        }

        /// <summary>
        /// Predicate for ApplyClick: matches the conductor whose ID is the from lookup's value.
        /// Unboxing needs EditValue to hold an int, so an unset lookup throws.
        /// </summary>
        private bool IsSelectedFrom(Conductors conductor)
        {
            return conductor.ID == (int)fromConductorLookUp.EditValue;
        }
        /// <summary>
        /// Predicate for ApplyClick on the to end, with the same unboxing rule.
        /// </summary>
        private bool IsSelectedTo(Conductors conductor)
        {
            return conductor.ID == (int)toConductorLookUp.EditValue;
        }
        /// <summary>
        /// Predicate for FromConductorChanged, which checks that EditValue is an int before this
        /// runs.
        /// </summary>
        private bool MatchesFromSelection(Conductors conductor)
        {
            return conductor.ID == (int)fromConductorLookUp.EditValue;
        }
        /// <summary>
        /// Predicate for ToConductorChanged, which checks that EditValue is an int before this
        /// runs.
        /// </summary>
        private bool MatchesToSelection(Conductors conductor)
        {
            return conductor.ID == (int)toConductorLookUp.EditValue;
        }
    }
}
