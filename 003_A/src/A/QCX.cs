using System;

namespace A
{
    /// <summary>
    /// Update check of the about box (ZZ): FN gives the number of the latest published release,
    /// which ZZ compares with the running version.
    /// </summary>
    public class QCX
    {
        // The update service (its address and the form of its answer) is in no file.
        public string FN() => throw new NotSupportedException();
    }
}
