/*
 * Holds one drawing's data: block definitions, entities, layers, custom text styles and line
 * types, and lists of electrodes and library names, plus a working directory. Only Blocks,
 * Entities and Layers start as empty lists; the style, line-type, electrode and library
 * collections stay null until a caller assigns them. Clear empties the geometry and style
 * collections in place but leaves electrodes, libraries and the working directory as they are.
 */
using System;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot;
using devDept.Geometry;
namespace XglCadLibrary
{
    public class XglCadVariables
    {
        #region  constructor
        /// <summary>
        /// Entities and Layers are created here; Blocks is already created by its field
        /// initializer.
        /// </summary>
        public XglCadVariables()
        {
            Entities = new List<Entity>();
            Layers = new List<Layer>();
        }
        #endregion
        #region private fields
        private List<Block> _blocks = new List<Block>();
        private List<Entity> _entities;
        private List<Layer> _layers;
        /// <summary>
        /// Null until assigned through CustomTextStyles, as is the line-type collection below.
        /// </summary>
        private TextStyleKeyedCollection _Tstyles;
        private LineTypeKeyedCollection _lineTypes;
        private List<int> _electrodes;
        private List<string> _libraries;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private String _workingdir = "";
        #endregion

        #region public properties
        public List<Block> Blocks
        {
            get => _blocks;
            set => _blocks = value;
        }

        public List<Entity> Entities
        {
            get => _entities;
            set => _entities = value;
        }

        public List<Layer> Layers
        {
            get => _layers;
            set => _layers = value;
        }

        public TextStyleKeyedCollection CustomTextStyles
        {
            get => _Tstyles;
            set => _Tstyles = value;
        }

        public LineTypeKeyedCollection CustomLineTypes
        {
            get => _lineTypes;
            set => _lineTypes = value;
        }
        public List<int> Electrodes
        {
            get => _electrodes;
            set => _electrodes = value;
        }
        public List<string> Libraries
        {
            get => _libraries;
            set => _libraries = value;
        }
        public String WorkingDir
        {
            get => _workingdir;
            set => _workingdir = value;
        }

        #endregion

        #region ' public methodes

        /// <summary>
        /// The null-conditional calls skip any collection that was never assigned or was set to
        /// null. Clearing happens in place, so anyone holding a reference to one of these lists
        /// sees it become empty.
        /// </summary>
        public void Clear()
        {
            this.Entities?.Clear();
            this.Layers?.Clear();
            this.Blocks?.Clear();
            this.CustomTextStyles?.Clear();
            this.CustomLineTypes?.Clear();
        }
        #endregion
    }
}
