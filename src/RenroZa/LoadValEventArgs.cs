using System;
using System.Collections.Generic;

namespace RenroZa
{
    /// <summary>
    /// The recorded value of each sensor (by name) at the time clicked on the graph.
    /// </summary>
    public class LoadValEventArgs : EventArgs
    {
        public Dictionary<string, CPairVal> dSelectedVals { get; set; }
    }
}
