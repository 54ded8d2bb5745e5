using System.Collections.Generic;
using System.Linq;

namespace DalbedexUtility
{
    public static class ListHelperEx
    {
        /// <summary>
        /// True when both lists hold the same items in the same order.
        /// </summary>
        public static bool CompareItem(List<string> first, List<string> second)
        {
            if (first == null || second == null)
                return first == second;
            return first.SequenceEqual(second);
        }
    }
}
