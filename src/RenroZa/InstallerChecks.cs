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
        /// Reports which .NET Framework 4.5 or later release is installed. Where the registry has no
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
                ? ".NET Framework " + VersionOfRelease(r) + " (release " + r + ") detected."
                : ".NET Framework 4.5 or later not found in the registry.");
        }

        private static string VersionOfRelease(int release)
        {
            if (release >= 528040) return "4.8 or later";
            if (release >= 461808) return "4.7.2";
            if (release >= 461308) return "4.7.1";
            if (release >= 460798) return "4.7";
            if (release >= 394802) return "4.6.2";
            if (release >= 394254) return "4.6.1";
            if (release >= 393295) return "4.6";
            if (release >= 379893) return "4.5.2";
            if (release >= 378675) return "4.5.1";
            if (release >= 378389) return "4.5";
            return "older than 4.5";
        }
    }
}
