using System.Collections.Generic;

namespace lorriDex.CitizenPublic
{
    /// <summary>
    /// The items a RecyclerAdapter binds, in the order they were added.
    /// </summary>
    public class JobListAdapter<T>
    {
        private readonly List<T> mItems = new List<T>();

        public void Add(T item)
        {
            mItems.Add(item);
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public T this[int position]
        {
            get { return mItems[position]; }
        }
    }
}
