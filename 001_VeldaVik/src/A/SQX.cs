// Stand-in for the licence key (the dongle / licence server) that AQX and PJX query. No key is
// present here and none may be made: every load, read, write and query is refused, and the status
// and messages say that no key was found. Nothing passes a licence check through it.
using System.Collections.Generic;
using VeldaVik;

namespace A
{
    public class SQX : QQX
    {
        /// <summary>Status of a refused call: no key found.</summary>
        private const int NoKeyStatus = 7;

        // Key option, copied from AQX.KeyOption.
        public bool e_;

        // Id of the key to use.
        public long cz;

        // Values held for the key: edition, description, trial on/off, trial start and days,
        // expiry, and the flag ParseLicence sets while no trial is found.
        public XGSLabVersion cv;
        public string ON = "";
        public bool db;
        public string ZN = "";
        public string WN = "";
        public string YN = "";
        public bool cx;

        // Status of the last call to the key.
        public int dc = NoKeyStatus;

        private readonly List<string> messages = new List<string>();

        public SQX(string appDir, string prod)
        {
        }

        /// <summary>True while logged in to a key; never, as no key is present.</summary>
        public bool da => false;

        public override void O(string path)
        {
            Refuse();
        }

        /// <summary>With no key to read, the values held for it are cleared.</summary>
        public override void FN(bool force)
        {
            cv = default(XGSLabVersion);
            ON = ZN = WN = YN = IN = "";
            db = false;
            Refuse();
        }

        public override void JN()
        {
            Refuse();
        }

        public override void AN()
        {
        }

        /// <summary>Key information: none, as no key is present.</summary>
        public string ej()
        {
            Refuse();
            return "";
        }

        public bool CN(string name, out string value)
        {
            value = null;
            return Refuse();
        }

        public List<string> CN(bool clear)
        {
            var list = new List<string>(messages);
            if (clear) messages.Clear();
            return list;
        }

        /// <summary>Address of the licence server: none; false as it is not local.</summary>
        public bool CN(out string serverAddress)
        {
            serverAddress = "";
            return false;
        }

        /// <summary>Whether a licence server is installed on this machine: none is.</summary>
        public bool UN()
        {
            return false;
        }

        /// <summary>Status text of the local or remote licence server: empty, none answers.</summary>
        public string CN(ZQX where, int port)
        {
            Refuse();
            return "";
        }

        /// <summary>Licence servers found locally or remotely: none.</summary>
        public List<string> CN(ZQX where)
        {
            return new List<string>();
        }

        /// <summary>Checks that a key can be reached: none can.</summary>
        public static bool CN()
        {
            return false;
        }

        private bool Refuse()
        {
            dc = NoKeyStatus;
            messages.Add("No licence key present.");
            return false;
        }
    }
}
