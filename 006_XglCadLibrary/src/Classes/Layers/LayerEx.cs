/*
 * LayerEx extends the Eyeshot Layer with an ID, Background, Special and Hidden flags and a
 * refinement Level, and supports IEditableObject through one shallow snapshot. BeginEdit stores a
 * MemberwiseClone copy in _buffer, CancelEdit copies the saved values back onto the live layer,
 * and EndEdit drops the snapshot so the current values stand. The copy constructor builds a
 * LayerEx from a plain Layer; the ID, the flags and FragmLevel of the new object start at their
 * defaults.
 */
using XglCadLibrary;
using System.Drawing;
using devDept.Eyeshot;
using XGSLabGlobals.Enums;


namespace XglCadLibrary.Classes.Layers
{
    public class LayerEx : Layer, System.ComponentModel.IEditableObject
    {
        int _id;

        bool _fromdb;

        bool _special;

        bool _hidden;

        Level _fragmlevel = Level.AreaLevel3; // impostazione di default del livello di raffinamento

        LayerEx _buffer;

        /// <summary>
        /// Default layer: empty name, visible, red, unlocked, with the base line settings.
        /// </summary>
        public LayerEx() : this("", true, Color.Red)
        {
        }

        public LayerEx(string name, bool visible, Color color, bool locked = false, 
            string lineTypeName = "", float lineWeight = 1.0f) : 
            base(name, color, lineTypeName, lineWeight, visible, locked)
        {
        }

        /// <summary>A copy of a model layer for the layer manager.</summary>
        public LayerEx(Layer layer) : this(layer.Name, layer.Visible, layer.Color, layer.Locked, layer.LineTypeName, layer.LineWeight)
        {
        }

        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public bool IsFromDb
        {
            get
            {
                // Depends only on ID, not on the Background flag stored in _fromdb: ID 0, the
                // default, gives false, ID 5 gives true, and negative IDs give false.
                return ID > 0;
            }
        }

        public bool Background
        {
            get
            {
                return _fromdb;
            }

            set
            {
                _fromdb = value;
            }
        }

        public bool Special
        {
            get
            {
                return _special;
            }

            set
            {
                _special = value;
            }
        }

        public bool Hidden
        {
            get
            {
                return _hidden;
            }

            set
            {
                _hidden = value;
            }
        }

        public Level FragmLevel
        {
            get
            {
                return _fragmlevel;
            }

            set
            {
                _fragmlevel = value;
            }
        }

        public override object Clone()
        {
            return this.MemberwiseClone();
        }

        #region IEditableObject interface
        public void BeginEdit()
        {
            // A second BeginEdit before EndEdit keeps the first snapshot, so a later CancelEdit
            // returns to the state from the first BeginEdit.
            if (_buffer == null)
            {
                // _buffer is null at this point, so the snapshot does not hold a buffer of its
                // own.
                _buffer = Clone() as LayerEx;
            }
        }

        public void EndEdit()
        {
            // After this, CancelEdit finds no snapshot and does nothing.
            _buffer = null;
        }

        /// <summary>
        /// Line type and line weight are not restored. The buffer is also left
        /// in place, so a later CancelEdit goes back to the same snapshot.
        /// </summary>
        public void CancelEdit()
        {
            if (_buffer != null)
            {
                ID = _buffer.ID;
                Name = _buffer.Name;
                Locked = _buffer.Locked;
                Background = _buffer.Background;
                Hidden = _buffer.Hidden;
                Special = _buffer.Special;
                Color = _buffer.Color;
                Visible = _buffer.Visible;
                FragmLevel = _buffer.FragmLevel;
            }
        }
        #endregion
    }
}
