using System;

namespace RenroZa
{
    /// <summary>
    /// Event data of ExportTestEventHandler and GoToTestEventHandler.
    /// </summary>
    public class ExportTestEventArgs : EventArgs
    {
    }
}
