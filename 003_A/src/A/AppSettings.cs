/*
 * Groups six application-wide objects behind one reference: graphics options, counters, a
 * standards object, calculation state, calculation settings and a language mapping. The
 * constructor builds each one new. Only Graphics and Lang receive the Translator; the others are
 * created without arguments. Every property has a plain setter, so any part can be swapped out
 * later, and nothing stops a null from being stored.
 */
using XGSLabGlobals.Enums;

namespace A
{
    public class AppSettings
    {
        /// <summary>
        /// owner is passed on and not stored here, so replacing Graphics or Lang later brings
        /// whatever translator the new object was built with.
        /// </summary>
        public AppSettings(Translator owner)
        {
            // GraphicsSettings and Mapping keep the same owner for their translation lookups. The
            // graph titles still need InitGraphTitles before use.
            Graphics = new GraphicsSettings(owner);
            Standards = new ZJN();
            Counters = new CounterSet();
            Scheduler = new XGSLab.Calculator.CalcState();
            Gui = new XGSLab.Calculator.CalcSettings();
            Lang = new XGSLab.BaseClasses.Mapping(owner);
        }


        private GraphicsSettings _graphics;
        public GraphicsSettings Graphics
        {
            get { return _graphics; }
            set
            {
                _graphics = value;
            }
        }

        private CounterSet _counters;
        public CounterSet Counters
        {
            get { return _counters; }
            set
            {
                _counters = value;
            }
        }

        private XGSLab.Calculator.CalcState _scheduler;
        public XGSLab.Calculator.CalcState Scheduler
        {
            get { return _scheduler; }
            set
            {
                _scheduler = value;
            }
        }

        private ZJN _standards;
        public ZJN Standards
        {
            get { return _standards; }
            set
            {
                _standards = value;
            }
        }

        private XGSLab.BaseClasses.Mapping _lang;
        public XGSLab.BaseClasses.Mapping Lang
        {
            get { return _lang; }
            set
            {
                _lang = value;
            }
        }

        private XGSLab.Calculator.CalcSettings _gui;
        public XGSLab.Calculator.CalcSettings Gui
        {
            get { return _gui; }
            set
            {
                _gui = value;
            }
        }
    }
}
