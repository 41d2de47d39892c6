/*
 * Returns true when both arguments are null or both are non-null.
 */
using System;

namespace FourqlParser.Structures.Utils
{
    public class ComparatorUtils
    {
        public static bool BothNullsOrNot(Object first, Object second)
        {
            return first == null ? second == null : second != null;
        }
    }
}
