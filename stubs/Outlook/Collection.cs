// Stand-in for what Outlook's collections (Folders, Items, Recipients, Attachments, AddressEntries,
// Explorers, Inspectors) share: Count, a 1-based indexer and enumeration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    public abstract class OutlookCollection<T> : IEnumerable
    {
        protected readonly List<T> list;

        internal OutlookCollection(IEnumerable<T> items)
        {
            list = items.ToList();
        }

        public int Count { get { return list.Count; } }

        public T this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
