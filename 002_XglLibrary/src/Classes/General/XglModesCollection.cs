/*
 * Keeps a set of active edit modes, each mapped to its current phase; the collection counts as
 * idle when no mode is present. Append only adds missing modes and Update only changes existing
 * ones, so a mode must be appended before its phase can be updated.
 */
using System.Collections.Generic;
using System.Linq;

namespace XglLibrary.Classes.General
{
    public class XglModesCollection
    {
        private Dictionary<EditMode, EditPhase> _modes = new Dictionary<EditMode, EditPhase>();

        public Dictionary<EditMode, EditPhase> Items => _modes;

        public bool Idle => this._modes.Count == 0;

        public XglModesCollection()
        {
        }

        public bool Exists(EditMode mode)
        {
            return this._modes.ContainsKey(mode);
        }

        /// <summary>
        /// Unknown modes report EditPhase.Idle, the same as a mode that is present in that phase.
        /// </summary>
        public EditPhase GetPhase(EditMode mode)
        {
            if (this._modes.ContainsKey(mode))
                return this._modes[mode];

            return EditPhase.Idle;
        }

        public void Clear()
        {
            this._modes.Clear();
        }

        public void Append(EditMode mode, EditPhase phase = EditPhase.Idle)
        {
            if (!this._modes.ContainsKey(mode))
                this._modes.Add(mode, phase);
        }

        public void Remove(EditMode mode)
        {
            if (this._modes.ContainsKey(mode))
                this._modes.Remove(mode);
        }

        public void Update(EditMode mode, EditPhase phase = EditPhase.Idle)
        {
            if (this._modes.ContainsKey(mode))
                this._modes[mode] = phase;
        }

        public void ClearAndAppend(EditMode mode)
        {
            this.Clear();
            this.Append(mode, EditPhase.Idle);
        }

        /// <summary>
        /// For a missing mode this returns the default pair, whose key and value are the enums'
        /// zero values.
        /// </summary>
        public KeyValuePair<EditMode, EditPhase> Get(EditMode mode)
        {
            return this.Items.Where(i => i.Key == mode).FirstOrDefault();
        }
    }
}
