/*
 * One history record: a drawing-object snapshot, its operation, a grouping mark and the time it
 * was created. It also gets an ID taken from a static counter that every construction increments.
 */
using System;

namespace XglLibrary.Classes
{
    public class XglHistoryItem
    {
        #region PRIVATE FIELDS
        /// <summary>
        /// The counter is shared by all instances, so IDs keep increasing across every history in
        /// the process.
        /// </summary>
        private static int _counter = 0;
        private int _id;
        #endregion PRIVATE FIELDS

        #region PUBLIC PROPERTIES
        public int ID { get { return _id; } }
        public ObjectOperations Operation { get; set; }
        public XglDrawObject Object { get; set; }
        public string Mark { get; set; }
        public DateTime Time { get; set; }
        #endregion PUBLIC PROPERTIES

        #region METHODS
        /// <summary>
        /// This constructor sets only the ID, so Mark stays null and Time stays DateTime.MinValue.
        /// </summary>
        public XglHistoryItem()
        {
            _id = ++_counter;
        }

        public XglHistoryItem(XglDrawObject draw_object, ObjectOperations operation, string mark = "")
        {
            _id = ++_counter;
            Object = draw_object;
            Operation = operation;
            Mark = mark;
            Time = DateTime.Now;
        }
        #endregion METHODS
    }
}
