/*
 * Extends WorkRange with a replaceable list of message entries and a public BackgroundWorker
 * field; the constructor passes its two ints and fixed defaults to the base.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace A
{
    public class GTN : WorkRange
    {
        /// <summary>
        /// Starts empty, so Messages isn't null unless a caller assigns null.
        /// </summary>
        private List<MessageEntry> messages = new List<MessageEntry>();
        public System.ComponentModel.BackgroundWorker Worker;
        public GTN(int first, int second)
            : base(first, second, 0, "")
        {

        }
        public List<MessageEntry> Messages
        {
            get { return messages; }
            set { messages = value; }
        }
    }
}
