using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Program updater of the about box (ZZ.RunUpdate): JN fetches the update from its source,
    /// reporting progress through O; Errors lists what failed and FN is the fetched file that ZZ
    /// then opens.
    /// </summary>
    public class SCX : KL
    {
        public List<string> Errors { get; } = new List<string>();

        public string FN { get; private set; } = "";

        // What an update source holds and how the update is fetched from it is in no file.
        public void JN(string source) => throw new NotSupportedException();
    }
}
