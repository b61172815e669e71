using System;
using System.Threading.Tasks;

namespace A
{
    /// <summary>
    /// The chat window's (SB) client of the support chat service: it asks a question for a licence
    /// (the answer as JSON text: JsonAnswer), reads the last questions of a licence (a JSON list:
    /// JsonHistoryItem) and opens an answer in a model's window.
    /// </summary>
    public class OCX
    {
        /// <summary>The last questions of the licence, at most limit of them (JSON list).</summary>
        public Task<string> O(string licenseId, int limit)
        {
            // The chat service's address and protocol are in no file.
            throw new NotSupportedException();
        }

        /// <summary>Asks a question for the licence; the answer as JSON text.</summary>
        public Task<string> O(string licenseId, string question, int messageIndex)
        {
            // The chat service's address and protocol are in no file.
            throw new NotSupportedException();
        }

        /// <summary>Opens the answer with the message id in the given model's window.</summary>
        public Task<string> O(string messageId, string model)
        {
            // The chat service's address and protocol are in no file.
            throw new NotSupportedException();
        }
    }
}
