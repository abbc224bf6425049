/*
 * Reports true on Unix-like platforms, with the MacOSX platform value counted as well.
 */
using System;

namespace RazorAdministrationTool
{
    static class OSType
    {
        public static bool IsLinux
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
        }
    }
}
