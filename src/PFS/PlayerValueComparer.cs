using System.Collections;

namespace PFS
{
    /// <summary>
    /// Orders players by GamePlayerValue for non-generic sorts such as ArrayList.Sort.
    /// </summary>
    public sealed class PlayerValueComparer : IComparer
    {
        public PlayerValueComparer()
        {
        }

        int IComparer.Compare(object x, object y)
        {
            double xValue = (double)((Player)x).GamePlayerValue;
            double yValue = (double)((Player)y).GamePlayerValue;
            // Truncation makes values under one apart equal, e.g. 5.7 and 5.2 give 0.
            return (int)(xValue - yValue);
        }
    }
}
