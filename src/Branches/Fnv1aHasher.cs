/*
 * Computes the 32-bit FNV-1a hash of a string, one UTF-16 char at a time.
 */
namespace Branches
{
    internal sealed class Fnv1aHasher
    {
        internal static uint ComputeHash(string aI)
        {
            uint num = 2166136261u;
            // A null string skips the loop and returns the starting offset basis.
            if (aI != null)
            {
                int num2 = aI.Length - 1;
                for (int i = 0; i <= num2; i++)
                {
                    num = unchecked((aI[i] ^ num) * 16777619u);
                }
            }
            return num;
        }
    }
}
