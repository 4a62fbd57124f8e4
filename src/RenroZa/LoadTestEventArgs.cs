using System;

namespace RenroZa
{
    /// <summary>
    /// Signature for handlers raised when a saved test is loaded, exported or the list reloaded.
    /// </summary>
    public delegate void LoadTestEventHandler(object sender, LoadTestEventArgs e);

    /// <summary>
    /// What to do with a saved test: file is the path of its test.dat.
    /// </summary>
    public class LoadTestEventArgs : EventArgs
    {
        public bool bReload { get; set; }
        public bool bExportCSV { get; set; }
        public bool bExportPDF { get; set; }
        public bool bViewInVisualizer { get; set; }
        public string file { get; set; }
    }
}
