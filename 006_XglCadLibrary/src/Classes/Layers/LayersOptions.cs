/*
 * LayersOptions is a plain holder that pairs a layer ID and name with a refinement Level and an
 * Apply flag.
 */
using XglCadLibrary;
using XGSLabGlobals.Enums;

namespace XglCadLibrary.Classes.Layers
{
    public class LayersOptions
    {
        int _id;

        string _name;

        Level _fragmlevel;

        bool _apply;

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

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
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

        public bool Apply
        {
            get
            {
                return _apply;
            }

            set
            {
                _apply = value;
            }
        }


        /// <summary>
        /// These defaults match a new LayerEx (refinement AreaLevel3). Apply is left false.
        /// </summary>
        public LayersOptions()
        {
            ID = 0;
            Name = "";
            FragmLevel = Level.AreaLevel3;
        }

        /// <summary>
        /// Apply is not set here and stays false until it is assigned.
        /// </summary>
        public LayersOptions(int id, string name, Level fragmLevel)
        {
            ID = id;
            Name = name;
            FragmLevel = fragmLevel;
        }
    }
}
