/*
 * Holds one empty static method that takes nothing and does nothing.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
    internal static class DefaultModule
    {
        public static void Noop()
        {
        }
    }
}
