using System;

namespace A
{
    // Arguments of the element, item, value, message and node events declared in
    // XGSLab/Interfaces.cs (ElementEventHandler ... NodeEventHandler); no handler reads anything
    // from them.
    public class DDN : EventArgs { }

    public class YDN : EventArgs { }

    public class WDN : EventArgs { }

    public class MDN : EventArgs { }

    public class NAX : EventArgs { }
}
