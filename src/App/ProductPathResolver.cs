using System;
using System.Reflection;

namespace App
{
    /// <summary>
    /// Version texts of the installed program, read from its assembly: the code the database
    /// version and the upgrade steps are compared with, and the version shown to the user.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class ProductPathResolver
    {
        internal enum PathKind
        {
            /// <summary>The installed version code (major.minor.build, each part two digits or more).</summary>
            Secondary = 1,
            /// <summary>The full version for display.</summary>
            Quaternary = 3
        }

        /// <summary>
        /// Secondary pads each part to two digits so that codes compare in order as strings
        /// (1.2.3 gives "01.02.03", which sorts before "01.10.00").
        /// </summary>
        internal static string ResolvePath(PathKind kind)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            if (kind == PathKind.Secondary)
            {
                return version.Major.ToString("00") + "." + version.Minor.ToString("00") + "." + version.Build.ToString("00");
            }
            return version.ToString();
        }
    }
}
