using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The nets check of the Antifraud module (moApp.DebugNets): the main window sets whether it
    /// shows its messages (XN), runs it (EN), lists its messages and reads its two outcomes (FN:
    /// the model may go on; JN: the check found a blocking issue). Its warnings and errors are the
    /// graph marks the debug graph draws, as DebugProject's are.
    /// </summary>
    public class DebugNets
    {
        /// <summary>Whether the check's messages are shown (the main window sets it to !silent).</summary>
        public bool XN { get; set; }

        /// <summary>Whether the model may go on to the equations after the check.</summary>
        public bool FN { get; set; }

        /// <summary>Whether the check flagged a blocking issue.</summary>
        public bool JN { get; set; }

        /// <summary>Whether the project runs from a batch file (no sample info is filled in then).</summary>
        public bool BatchFile { get; set; }

        /// <summary>Whether the study page fills in the sample info (kuk) when it opens.</summary>
        public bool FillSampleInfo { get; set; }

        /// <summary>The messages of the last check.</summary>
        public List<VE> Messages { get; } = new List<VE>();

        /// <summary>The warning marks of the last check.</summary>
        public List<LRX> Warnings { get; } = new List<LRX>();

        /// <summary>The error marks of the last check.</summary>
        public List<GUX> Errors { get; } = new List<GUX>();

        /// <summary>Runs the nets check; true when the nets passed.</summary>
        public bool EN()
        {
            // The rules the nets check applies are in no file.
            throw new NotSupportedException();
        }
    }
}
