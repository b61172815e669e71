/*
 * Two plain data holders. IWN records an arbitrary object together with a DataOperation value, a
 * text mark and the local time at which its full constructor ran. LayoutValueControl ties a
 * Windows Forms control to an optional DevExpress layout group, plus a ConversionType and two
 * numbers, Translation and Multiply. The defaults for those three values come from field
 * initializers rather than from each constructor.
 */
using System;
using System.Windows.Forms;

namespace A
{
    public class IWN
    {
        private object item;
        private XGSLabGlobals.Enums.DataOperation operation;
        private string mark;
        private DateTime time;

        /// <summary>
        /// Leaves Time at DateTime.MinValue, Item and Mark null, and Operation at the enum's zero
        /// value.
        /// </summary>
        public IWN()
        {
        }

        public IWN(object item, XGSLabGlobals.Enums.DataOperation operation, string mark = "")
        {
            Item = item;
            Operation = operation;
            Mark = mark;
            // Stamped with DateTime.Now, the local clock, at the moment of construction.
            Time = DateTime.Now;
        }

        public object Item
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }

        public XGSLabGlobals.Enums.DataOperation Operation
        {
            get
            {
                return operation;
            }
            set
            {
                operation = value;
            }
        }

        public string Mark
        {
            get
            {
                return mark;
            }
            set
            {
                mark = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }
    }

    public class LayoutValueControl
    {
        /// <summary>
        /// Null when the object is built through the first two constructors.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup owner;
        private Control item;
        private double translation;
        /// <summary>
        /// These initializers make Linear and 1.0 the defaults for every constructor, and
        /// translation stays 0.0 unless it is passed in.
        /// </summary>
        private ConversionType type = ConversionType.Linear;
        private double multiply = 1.0;

        /// <summary>
        /// Owner stays null and Type stays Linear.
        /// </summary>
        public LayoutValueControl(Control item)
        {
            Item = item;
        }

        public LayoutValueControl(Control item, ConversionType type)
        {
            Item = item;
            Type = type;
        }

        public LayoutValueControl(DevExpress.XtraLayout.LayoutControlGroup owner, Control item, ConversionType type)
        {
            Owner = owner;
            Item = item;
            Type = type;
        }

        /// <summary>
        /// A call with only three arguments binds to the three-parameter overload above, because C#
        /// prefers the candidate that needs no default arguments. Both overloads give Translation 0
        /// and Multiply 1.
        /// </summary>
        public LayoutValueControl(DevExpress.XtraLayout.LayoutControlGroup owner, Control item, ConversionType type, double translation = 0.0, double multiply = 1.0)
        {
            Owner = owner;
            Item = item;
            Type = type;
            Translation = translation;
            Multiply = multiply;
        }

        public DevExpress.XtraLayout.LayoutControlGroup Owner
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }

        public Control Item
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
            }
        }

        public ConversionType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public double Translation
        {
            get
            {
                return translation;
            }
            set
            {
                translation = value;
            }
        }

        public double Multiply
        {
            get
            {
                return multiply;
            }
            set
            {
                multiply = value;
            }
        }
    }
}
