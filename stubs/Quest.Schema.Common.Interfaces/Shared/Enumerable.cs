// Stand-in for Quest.Shared.Collections.Enumerable of the maker's Quest.Shared assembly.
using System.Collections.Generic;

namespace Quest.Shared.Collections
{
    public static class Enumerable
    {
        public static IEnumerable<TResult> Convert<TSource, TResult>(IEnumerable<TSource> source)
        {
            foreach (TSource item in source)
            {
                yield return (TResult)(object)item;
            }
        }
    }
}
