/*
 * Collects pairs of integer ids taken from plain ids, from CadEntities.IdCad or from
 * IXglEntity.SourceID, with 0 standing for no id on that side. AddToFirst and AddToSecond fill one
 * side and AddToBoth fills both. FirstIds and SecondIds read back the positive ids of each side
 * without duplicates. Clear and StartLoading empty all pairs.
 */
using System.Collections.Generic;
using System.Linq;

namespace A
{
    public class YZN
    {
        /// <summary>
        /// Pairs keep the order in which they were added, and duplicates stay in the list; they are
        /// removed only when the ids are read.
        /// </summary>
        private List<System.Tuple<int, int>> entries = new List<System.Tuple<int, int>>();

        public YZN()
        {

        }
        /// <summary>
        /// Both id lists are recomputed as new lists on every access. For example, AddToBoth(5),
        /// AddToFirst(5) and AddToSecond(7) give FirstIds [5] and SecondIds [5, 7].
        /// </summary>
        public List<int> FirstIds => GetFirstIds();
        public List<int> SecondIds => GetSecondIds();

        /// <summary>
        /// Counts pairs rather than ids, so a pair added with id 0 makes this true even when both
        /// id lists are empty.
        /// </summary>
        public bool HasEntries()
        {
            return entries.Any();
        }
        internal void AddToSecond(int id)
        {
            entries.Add(new System.Tuple<int, int>(0, id));
        }
        internal void AddToSecond(XGSLabData.db.CadEntities entity)
        {
            entries.Add(new System.Tuple<int, int>(0, entity.IdCad));
        }
        internal void AddToSecond(XglCadLibrary.Entities.IXglEntity entity)
        {
            entries.Add(new System.Tuple<int, int>(0, entity.SourceID));
        }
        internal void AddToBoth(int id)
        {
            entries.Add(new System.Tuple<int, int>(id, id));
        }
        internal void AddToBoth(XGSLabData.db.CadEntities entity)
        {
            entries.Add(new System.Tuple<int, int>(entity.IdCad, entity.IdCad));
        }
        internal void AddToBoth(XglCadLibrary.Entities.IXglEntity entity)
        {
            entries.Add(new System.Tuple<int, int>(entity.SourceID, entity.SourceID));
        }
        internal void AddToFirst(int id)
        {
            entries.Add(new System.Tuple<int, int>(id, 0));
        }
        internal void AddToFirst(XGSLabData.db.CadEntities entity)
        {
            entries.Add(new System.Tuple<int, int>(entity.IdCad, 0));
        }
        internal void AddToFirst(XglCadLibrary.Entities.IXglEntity entity)
        {
            entries.Add(new System.Tuple<int, int>(entity.SourceID, 0));
        }
        public void Clear()
        {
            entries.Clear();
        }
        private List<int> GetFirstIds()
        {
            // Zero and negative ids are skipped, and each remaining id appears once.
            return entries.Where(t => t.Item1 > 0).Select(t => t.Item1).Distinct().ToList();
        }
        private List<int> GetSecondIds()
        {
            return entries.Where(t => t.Item2 > 0).Select(t => t.Item2).Distinct().ToList();
        }
        /// <summary>Starts a batch of saves (the CAD manager's SaveCAD/SaveTridimensional): the ids
        /// of the batch before are dropped, so the saved event's readers see this batch's only.</summary>
        public void StartLoading()
        {
            Clear();
        }
    }
}
