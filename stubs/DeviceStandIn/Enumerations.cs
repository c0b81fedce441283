// A stand-in for the multifunction device (not the device's own code): the open workflow enumerations of one device side.
using System;
using System.Collections.Generic;

namespace DeviceStandIn
{
    /// <summary>Each enumeration hands out the entries it was made with, a page of its number at a time.</summary>
    public class Enumerations<T>
    {
        private readonly Dictionary<string, (Queue<T> Entries, int Number)> open = new Dictionary<string, (Queue<T> Entries, int Number)>();

        public string Create(IEnumerable<T> entries, int number)
        {
            string enumeration = Guid.NewGuid().ToString("N");
            open[enumeration] = (new Queue<T>(entries), Math.Max(1, number));
            return enumeration;
        }

        /// <summary>The next page: null for an unknown enumeration, empty once all are handed out.</summary>
        public List<T> Next(string enumeration)
        {
            if (enumeration == null || !open.TryGetValue(enumeration, out var e))
            {
                return null;
            }
            List<T> page = new List<T>();
            while (e.Entries.Count > 0 && page.Count < e.Number)
            {
                page.Add(e.Entries.Dequeue());
            }
            return page;
        }

        public bool Destroy(string enumeration)
        {
            return enumeration != null && open.Remove(enumeration);
        }
    }
}
