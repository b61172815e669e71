/*
 * Builds, for one library cable entry, a list that pairs each cable part with its link properties,
 * and raises PropertyChanged when that list is replaced. The constructor picks the parts from
 * OptCmb. Values 0, 1, 2 and 4 add one entry under CablePart.O, built with XGSLabName.Default.
 * Value 3 adds O, AN and NN, each built with its own part name. Any other value leaves the list
 * empty but not null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XGSLabData.db;
using System.Runtime.CompilerServices;
using XGSLabGlobals.Const;
using XGSLabGlobals.Enums;

namespace XGSLabData.Classes.Support
{
    [Serializable()]
    public  class LibProperties 
    {
        /// <summary>
        /// Stays null after the parameterless constructor, so callers must check Links before use
        /// unless it was set.
        /// </summary>
        List<Tuple<CablePart, LinkProperties>> mLinks = null;// lista contenente tutte le componenti geometriche e meccaniche di un cavo
        public LibProperties() { }

        public LibProperties(int OptCmb, int idLibCbl, List<LibConductors> _tmp_LibConductors, List<LibCables> _tmp_LibCables,
            List<LibLines> _tmp_LibLines, List<LibSC> _tmp_LibSC, List<LibMaterials> _tmp_LibMaterial)
        {
            // Goes through the setter, but no handler can be subscribed yet during construction,
            // so no event is delivered here.
            Links = new List<Tuple<CablePart, LinkProperties>>();
            LinkProperties item;
            if (OptCmb == 0 || OptCmb == 1 || OptCmb==2)
            {
                item = new LinkProperties(OptCmb, idLibCbl, _tmp_LibConductors, _tmp_LibCables, _tmp_LibLines, _tmp_LibSC, _tmp_LibMaterial, XGSLabName.Default);
                Links.Add(new Tuple<CablePart, LinkProperties>(CablePart.O, item));
            }

            //Guaine
            if (OptCmb == 3)
            {
                // Unlike the other branches, each entry passes its part name (for example "AN") as
                // the last argument, so each part gets its own properties.
                item = new LinkProperties(OptCmb, idLibCbl, _tmp_LibConductors, _tmp_LibCables, _tmp_LibLines, _tmp_LibSC, _tmp_LibMaterial, CablePart.O.ToString());
                Links.Add(new Tuple<CablePart, LinkProperties>(CablePart.O, item));
                item = new LinkProperties(OptCmb, idLibCbl, _tmp_LibConductors, _tmp_LibCables, _tmp_LibLines, _tmp_LibSC, _tmp_LibMaterial, CablePart.AN.ToString());
                Links.Add(new Tuple<CablePart, LinkProperties>(CablePart.AN, item));
                item = new LinkProperties(OptCmb, idLibCbl, _tmp_LibConductors, _tmp_LibCables, _tmp_LibLines, _tmp_LibSC, _tmp_LibMaterial, CablePart.NN.ToString());
                Links.Add(new Tuple<CablePart, LinkProperties>(CablePart.NN, item));
            }
            //distanziali materiali
            if (OptCmb == 4)
            {
                item = new LinkProperties(OptCmb, idLibCbl, _tmp_LibConductors, _tmp_LibCables, _tmp_LibLines, _tmp_LibSC, _tmp_LibMaterial, XGSLabName.Default);
                Links.Add(new Tuple<CablePart, LinkProperties>(CablePart.O, item));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no argument, CallerMemberName fills pn with the calling member's name; the Links
        /// setter passes XGSLabName.Links explicitly.
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string pn= "")
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new
        PropertyChangedEventArgs(pn));
        }

        /// <summary>
        /// lista contenente tutte le componenti geometriche e
        /// meccaniche di un cavo
        /// Item1 è un Enumeratore che specifica quale
        /// componente è descritto da questa proprietà
        /// Item2 è la proprietà stessa
        /// </summary>
        public List<Tuple<CablePart, LinkProperties>> Links
        {
            get
            {
                return mLinks;
            }
            set
            {
                mLinks = value;
                OnPropertyChanged(XGSLabName.Links);
            }
        }

    }

}
