using System;
using Microsoft.Win32;

namespace RenroZa
{
    /// <summary>
    /// Start-up check of the installed .NET Framework, read from the registry.
    /// </summary>
    public static class InstallerChecks
    {
        private const string NdpKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

        /// <summary>
        /// Reports whether .NET Framework 4.5, or 4.5.1 or later, is installed. Where the registry has no
        /// such key (another runtime, such as Mono), it says so and the program goes on.
        /// </summary>
        public static void Get45or451FromRegistry()
        {
            object release = null;
            try
            {
                using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(NdpKey))
                    release = ndpKey?.GetValue("Release");
            }
            catch (Exception)
            {
            }
            Console.WriteLine(release is int r
                ? ".NET Framework " + (r >= 378675 ? "4.5.1 or later" : "4.5") + " (release " + r + ") detected."
                : ".NET Framework 4.5 or later not found in the registry.");
        }
    }
}
