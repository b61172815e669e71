using System;
using A;
using System.Collections.Generic;

namespace XGSLab
{
    #region DELEGATES

    //Send the message to the visual output
    public delegate void StatusChangedHandler(object sender, XGSLabGlobals.Enums.XGSLabStatusEnum aStatus);

    public delegate void SimpleEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// The sender raises the event and the result data travels in the RG argument.
    /// </summary>
    public delegate void ResultEventHandler(object sender, RG e);

    /// <summary>
    /// These handlers are internal, so only code inside this assembly can declare them.
    /// </summary>
    internal delegate void ElementEventHandler(object sender, DDN e);

    internal delegate void ItemEventHandler(object sender, YDN e);

    internal delegate void ValueEventHandler(object sender, WDN e);

    internal delegate void MessageEventHandler(object sender, MDN e);

    internal delegate void NodeEventHandler(object sender, NAX e);

    #endregion

    #region INTERFACES

    /// <summary>
    /// The basic CAD element must have name
    /// </summary>
    public interface ICadElement
    {
        /// <summary>
        /// Every CAD element carries its calculation metadata and can be written to and read back
        /// from IApplication data.
        /// </summary>
        string Name { get; set; }
        System.DateTime CalculationTime { get; set; }
        XGSLabGlobals.Enums.EnumPPRes CalcTyp { get; set; }
        string ProjectName { get; set; }
        bool IsArea { get; set; }
        /// <summary>
        /// The calculation kind is passed in separately from the data, so Load relies on the caller
        /// to supply it.
        /// </summary>
        void Load(IApplication aData, XGSLabGlobals.Enums.EnumPPRes aCalcType);
        void Save(IApplication aData);
    }

    /// <summary>
    /// Entities that have errors list
    /// </summary>
    public interface IMessagesOwner
    {
        List<MessageEntry> Messages { get; set; }
    }

    /// <summary>
    /// Entities identified by an id and a CAD id
    /// </summary>
    internal interface ICadIdentified
    {
        /// <summary>
        /// ID and IdCad are read-only here, so any code can read them but only the implementing
        /// type assigns them.
        /// </summary>
        int ID { get; }
        int IdCad { get; }
    }

    #endregion

    #region ENUMERATIONS

    public enum SequenceStep
    {
        /// <summary>
        /// Numbering starts at zero, so default(SequenceStep) is First.
        /// </summary>
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4,
        Sixth = 5,
        Seventh = 6,
    }

    public enum OperationKind
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4,
    }

    internal enum InputKind
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }

    public enum ElementKind
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4,
        Sixth = 5,
    }

    public enum StateKind
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }

    /// <summary>
    /// Values are given explicitly, so they can be stored as integers and keep their meaning if the
    /// members are reordered.
    /// </summary>
    internal enum ValueTypeEnum
    {
        INT = 0,
        FLOAT = 1,
        STRING = 2,
        DATETIME = 3,
    }

    #endregion
}
