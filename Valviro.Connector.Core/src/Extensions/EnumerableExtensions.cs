/*
 * Null-safe emptiness check; Any may begin enumerating a lazy sequence to answer.
 */
using System.Collections.Generic;
using System.Linq;

namespace Valviro.Connector.Core.Extensions
{
    internal static class EnumerableExtensions
    {
        internal static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            return enumerable == null || !enumerable.Any();
        }
    }
}
