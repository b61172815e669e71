/*
 * Declares the delegate types for events that carry drawing changes. Each delegate takes the
 * sender plus the affected layer, line, shape, list or file name. The change events add an
 * ObjectOperations value that tells handlers whether the item was added, removed or modified.
 */
using System.Collections.Generic;
using XglLibrary.Classes;
using XglLibrary.Classes.General.Parameters;

namespace XglLibrary.Classes                // Events transfer between Constructor and MainForm
{
    public delegate void EventButtonFeedback(object sender, EventArgsFeedback e);
    public delegate void EventChangeSolid(object sender, XglShape3D solid, ObjectOperations operation);
    public delegate void EventChangedLayer(object sender, XglLayer layer, ObjectOperations operation);
    public delegate void EventChangedLine(object sender, XglLine line, ObjectOperations operation);
    public delegate void EventChangedLines(object sender, List<XglDrawObject> lines, ObjectOperations operation);
    public delegate void EventFileLoad(object sender, string fileName);
    public delegate void EventHistoryItem(object sender, XglDrawObject item);
    public delegate void EventSelectLine(object sender, XglLine line); // Seleziona linea tramite click del mouse
    public delegate void EventSelectLines(object sender, List<XglLine> lines); // Seleziona linee tramite riquadro shift - drag of mouse
    public delegate void ParamChanged(object sender, string propertyName); // For paramGL
    /// <summary>
    /// One SynchItems key is paired with its new value boxed as object, so each handler must cast
    /// the value according to the key.
    /// </summary>
    public delegate void EventSynchItemBar(object sender, KeyValuePair<SynchItems, object> items);
}
