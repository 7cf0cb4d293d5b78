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
            double xValue = ((Player)x).GamePlayerValue;
            double yValue = ((Player)y).GamePlayerValue;
            // CompareTo orders values under one apart too, e.g. 5.7 comes after 5.2.
            return xValue.CompareTo(yValue);
        }
    }
}
