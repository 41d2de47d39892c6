/*
 * Helpers that append error entries to a dictionary of collections. Each creates a List for a key
 * on first use, so later calls extend the same collection.
 */
using System.Collections.Generic;
using FourqlParser.Structures;

namespace FourqlParser.StaticAnalysis
{
    public class InvalidDefinitionUtils
    {
        /// <summary>
        /// On a new key the list starts with errorDesc followed by errors. On an existing key
        /// errorDesc is dropped and only errors are appended. Example: calls with (d, first,
        /// second) then (d, first, third) give [first, second, third].
        /// </summary>
        public static void addErrorsWithDesc<K, V>(IDictionary<K, ICollection<V>> errorMap, K errorKey, V errorDesc, params V[] errors)
        {
            if (!errorMap.ContainsKey(errorKey))
            {
				errorMap.Add(errorKey, new List<V>() { errorDesc });
            }

            ICollection<V> errorCol = errorMap[errorKey];
            foreach (V error in errors)
            {
                errorCol.Add(error);
            }
        }

        public static void addErrors<K, V>(IDictionary<K, ICollection<V>> errorMap, K errorKey, params V[] errors)
        {
            if (!errorMap.ContainsKey(errorKey))
            {
                errorMap.Add(errorKey, new List<V>());
            }

            ICollection<V> errorCol = errorMap[errorKey];
            foreach (V error in errors)
            {
                errorCol.Add(error);
            }
        }

        public static void addErrors<K, V>(IDictionary<K, ICollection<V>> errorMap, K errorKey, IEnumerable<V> errors)
        {
            if (!errorMap.ContainsKey(errorKey))
            {
                errorMap.Add(errorKey, new List<V>());
            }

            ICollection<V> errorCol = errorMap[errorKey];
            foreach (V error in errors)
            {
                errorCol.Add(error);
            }
        }
    }
}
