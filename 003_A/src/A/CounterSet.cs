/*
 * Keeps one integer count per CounterEnum value in a dictionary, with every count set to zero on
 * construction. Counts are read and written through an enum indexer or a string indexer that
 * parses the enum name. Increment bumps a count, and counts can be cleared one at a time, all at
 * once, or for the scheduling subset. Snapshot hands out a copy.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using XGSLabGlobals.Enums;

namespace A
{
    public class CounterSet
    {
        private Dictionary<CounterEnum, int> _counters = new Dictionary<CounterEnum, int>();

        public CounterSet()
        {
            // Initialize all enum values to 0 in constructor
            foreach (CounterEnum counter in Enum.GetValues(typeof(CounterEnum)))
            {
                _counters[counter] = 0;
            }
        }

        public Dictionary<CounterEnum, int> Snapshot
        {
            // Each read returns a new dictionary, so changes made to it never reach the live
            // counts.
            get { return new Dictionary<CounterEnum, int>(_counters); }
        }

        public int this[CounterEnum counter]
        {
            get
            {
                // For defined enum values this check always passes once the constructor has run;
                // an undefined value cast to CounterEnum reads as 0 instead of throwing.
                if (!_counters.ContainsKey(counter))
                    return 0;
                return _counters[counter];
            }
            set
            {
                _counters[counter] = value;
            }
        }

        // Alternative indexer using string
        public int this[string name]
        {
            get
            {
                CounterEnum counter;
                // Enum.TryParse also accepts numeric strings and is case-sensitive here, so "5"
                // parses while a wrongly cased name falls through to 0. The setter ignores any
                // name that fails to parse.
                if (Enum.TryParse(name, out counter))
                {
                    if (_counters.ContainsKey(counter))
                        return _counters[counter];
                }
                return 0;
            }
            set
            {
                CounterEnum counter;
                if (Enum.TryParse(name, out counter))
                {
                    _counters[counter] = value;
                }
            }
        }

        public void Increment(CounterEnum counter)
        {
            if (_counters.ContainsKey(counter))
            {
                _counters[counter]++;
            }
            else
            {
                // A key missing from the dictionary starts at 1, matching a count of 0 followed by
                // one increment.
                _counters[counter] = 1;
            }
        }

        public void Reset(CounterEnum counter)
        {
            if (_counters.ContainsKey(counter))
            {
                _counters[counter] = 0;
            }
        }

        public void ResetAll()
        {
            // Reset all counters to initial state (0)
            List<CounterEnum> keys = new List<CounterEnum>(_counters.Keys);
            foreach (CounterEnum counter in keys)
            {
                _counters[counter] = 0;
            }
        }

        public void ResetScheduling()
        {
            // Reset all counters in CounterEnumScheduling range
            foreach (int value in Enum.GetValues(typeof(CounterEnumScheduling)).Cast<int>().ToList())
            {
                // The cast works by number: a scheduling value of 5 zeroes the CounterEnum entry
                // whose value is 5, adding that key if it is absent. The two enums' numbers must
                // therefore line up.
                _counters[(CounterEnum)value] = 0;
            }
        }
    }
}
