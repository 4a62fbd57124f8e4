using System;

namespace RenroZa
{
    /// <summary>
    /// The sensor logic of a test that has just been saved.
    /// </summary>
    public class SaveTestEventArgs : EventArgs
    {
        public CSensorLogic tempSensorLogic { get; set; }
    }
}
