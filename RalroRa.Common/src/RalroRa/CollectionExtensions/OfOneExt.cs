using System.Collections.Generic;

namespace RalroRa.CollectionExtensions
{
    public static class OfOneExtensions
    {
        /// <summary>
        /// A list holding just this item.
        /// </summary>
        public static List<T> OfOneExt<T>(this T item)
        {
            return new List<T> { item };
        }
    }
}
