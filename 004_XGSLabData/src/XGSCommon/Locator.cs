/*
 * Picks ids out of the int–string pairs that UFX.O returns for a source and field, keeping pairs
 * whose string does or does not occur in a text built from the FilterValues list. Callers fill
 * FilterValues and set Include, call Search, then read Ids; each Search rebuilds that text and
 * replaces the ids from the last one.
 */
using System.Collections.Generic;
using System.Linq;
using A;
using XGSLabData.db;

namespace XGSCommon
{
    public class Locator
    {
        private GsDataEntities _entities;
        private List<KeyValuePair<int, string>> _items = new List<KeyValuePair<int, string>>();
        private List<int> _ids = new List<int>();
        private bool _include = true;
        private string _filterText = "";
        private List<string> _filterValues = new List<string>();
        public Locator(GsDataEntities entities)
        {
            this._entities = entities;
        }

        public List<int> Ids
        {
            get
            {
                // Returns a new list with duplicates removed, so editing it leaves the stored ids
                // alone.
                return _ids.Distinct().ToList();
            }
        }

        public bool Include
        {
            get => _include;
            set => _include = value;
        }

        public List<string> FilterValues
        {
            get
            {
                return _filterValues;
            }
        }

        public void Search(string source, string field)
        {
            this.BuildFilterText();
            this._items.Clear();
            this._items = UFX.O(this._entities, source, field);
            var matches = this._items.Where(this.IsMatch).ToList();
            this._ids.Clear();
            this._ids.AddRange(matches.Select(e => e.Key).ToList());
        }

        private void BuildFilterText()
        {
            _filterText = "";
            _filterValues.ForEach(this.AppendFilterValue);
        }

        private bool Matches(KeyValuePair<int, string> item)
        {
            // No filter values means every pair matches whatever Include says; otherwise a string
            // counts if it appears anywhere in the joined text.
            if (string.IsNullOrEmpty(_filterText))
                return true;
            else
                return _include ? _filterText.Contains(item.Value) : !_filterText.Contains(item.Value);
        }

        private bool IsMatch(KeyValuePair<int, string> item)
        {
            return this.Matches(item);
        }

        private void AppendFilterValue(string value)
        {
            _filterText += value + KFX.O(153468);
        }
    }
}
