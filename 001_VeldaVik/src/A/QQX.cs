namespace A
{
    /// <summary>
    /// Access to a licence key, as AQX uses it: load, refresh, write, close, and the licence text
    /// to be written. SQX is the key access the program builds.
    /// </summary>
    public abstract class QQX
    {
        /// <summary>True when a key is present (set by the key access once it finds one).</summary>
        public bool CN { get; protected set; }

        /// <summary>Licence text that JN writes to the key.</summary>
        public string IN { get; set; } = "";

        /// <summary>Loads the key found under the given path.</summary>
        public abstract void O(string path);

        /// <summary>Refreshes the values held here from the key.</summary>
        public abstract void FN(bool force);

        /// <summary>Writes IN and the values held here to the key.</summary>
        public abstract void JN();

        /// <summary>Closes the key.</summary>
        public abstract void AN();
    }
}
