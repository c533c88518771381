/*
 * Thins a sequence to roughly a fraction of its items by position, picking every step-th item.
 * Count and ElementAt each walk the source, so the source must give the same items every time it
 * is enumerated.
 */
using System;
using System.Linq;
using System.Collections.Generic;


namespace System.Collections.Generic
{
    /// <summary>
    /// Represents collections extension methods.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Gets items from source collection based on precision coefficient.
        /// </summary>
        /// <typeparam name="ItemType"></typeparam>
        /// <param name="items"></param>
        /// <param name="precisionCoefficient"></param>
        /// <returns></returns>
        public static IEnumerable<ItemType> GetSubItems<ItemType>(this IEnumerable<ItemType> items, Double precisionCoefficient)
        {
            Int32 count = items.Count();
            List<ItemType> result = new List<ItemType>();

            int itemsCount;
            int step;
            // Up to 0.5 the code keeps every step-th item. For 10 items at 0.3, itemsCount is 3
            // and step is round(3.33) = 3, so it keeps positions 3, 6 and 9.
            if (precisionCoefficient <= 0.5)
            {
                itemsCount = (int)Math.Round(count * precisionCoefficient);
                step = (int)Math.Round((double)count / (double)itemsCount);
                for (int i = 0; i < count; i++)
                {
                    if ((i + 1) % step == 0)
                    {
                        result.Add(items.ElementAt(i));
                    }
                }
            }
            else
            {
                // Above 0.5 the code instead drops every step-th item. For 10 items at 0.8, 1 -
                // 0.8 gives itemsCount 2 and step 5, so positions 5 and 10 are dropped and 8 items
                // are kept.
                precisionCoefficient = 1 - precisionCoefficient;
                itemsCount = (int)Math.Round(count * precisionCoefficient);
                step = (int)Math.Round((double)count / (double)itemsCount);
                for (int i = 0; i < count; i++)
                {
                    if ((i + 1) % step != 0)
                    {
                        result.Add(items.ElementAt(i));
                    }
                }
            }

            return result;
        }
    }
}
