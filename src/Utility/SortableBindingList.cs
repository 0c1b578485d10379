using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace VDNMgr.Utility
{
    // See http://support.microsoft.com/kb/2021835 for details.
    public class SortableBindingList<T> : BindingList<T>, ISortableBindingList<T>
    {
        #region Sorting
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return sortProperty != null; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override void ApplySortCore(
            PropertyDescriptor prop, ListSortDirection direction)
        {
            sortProperty = prop;
            sortDirection = direction;

            // Items of a BindingList is a List<T>, sorted in place without per-item change events;
            // a reset after it tells the bound grid to show the new order.
            var list = Items as List<T>;
            // A new item in the last place, under the grid's new row, stays out of the sort and
            // last, where BindingList keeps its index for CancelNew.
            var sortCount = Count > 0 && newItems.Contains(this[Count - 1]) ? Count - 1 : Count;
            list.Sort(0, sortCount, Comparer<T>.Create((lhs, rhs) =>
            {
                if (sortProperty != null)
                {
                    object lhsValue = lhs == null ? null : sortProperty.GetValue(lhs);
                    object rhsValue = rhs == null ? null : sortProperty.GetValue(rhs);

                    int result;
                    // Null values sort before non-null ones in ascending order, e.g. null, 3, 7;
                    // descending negates the result and gives 7, 3, null.
                    if (lhsValue == null && rhsValue == null)
                        result = 0;
                    else if (lhsValue == null)
                        result = -1;
                    else if (rhsValue == null)
                        result = 1;
                    else
                        result = Comparer.Default.Compare(lhsValue, rhsValue);

                    if (sortDirection == ListSortDirection.Descending)
                        result = -result;
                    return result;
                }
                // With no sort property every pair compares equal.
                return 0;
            }));
            // Not while the grid's new row holds that item: Mono's grid rebinds on a reset and would
            // make it an ordinary row, and draws the sorted rows all the same.
            if (sortCount == Count)
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Clearing the property makes IsSortedCore false; the current order of the items is left
        /// as it is.
        /// </summary>
        protected override void RemoveSortCore()
        {
            sortDirection = ListSortDirection.Ascending;
            sortProperty = null;
        }

        #endregion

        #region Adding

        // Mono's grid (6.8) asks for a new item each time its new row is entered and again from
        // inside every cancel of that row, where an item made before can stay behind as an
        // ordinary row. The items that AddNew made are kept here until a value is committed in
        // them, which the program tells through ISortableBindingList.EndNew.
        private readonly List<T> newItems = new List<T>();

        public List<T> NewItems
        {
            get
            {
                newItems.RemoveAll(item => !Contains(item));
                return new List<T>(newItems);
            }
        }

        // The item that BindingList holds as added but not yet ended or cancelled.
        private T openItem;

        /// <summary>
        /// Mono's grid can ask again while its new row still holds the open item, as when the
        /// first item goes into an empty list or Enter leaves the last row: that item is handed
        /// back rather than a second one made.
        /// </summary>
        protected override object AddNewCore()
        {
            if (openItem == null || !Contains(openItem))
            {
                openItem = (T)base.AddNewCore();
                newItems.Add(openItem);
            }
            return openItem;
        }

        public override void EndNew(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex == IndexOf(openItem))
                openItem = default(T);
            base.EndNew(itemIndex);
        }

        public override void CancelNew(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex == IndexOf(openItem))
                openItem = default(T);
            base.CancelNew(itemIndex);
        }

        #endregion

        #region Searching

        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        /// <summary>
        /// Matches by the CLR property named like the descriptor and uses Equals, so the key must
        /// have the property's exact type: a boxed int key never equals a long value.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            PropertyInfo propertyInfo = typeof(T).GetProperty(prop.Name);

            // A null key never matches, even when an item's value is null; the result is then -1.
            if (key != null)
            {
                for (int i = 0; i < Count; ++i)
                {
                    object obj = propertyInfo.GetValue(Items[i], null);
                    if (obj != null && obj.Equals(key))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        public int Find(string property, object key)
        {
            PropertyDescriptorCollection properties =
                TypeDescriptor.GetProperties(typeof(T));
            // Name lookup ignores case; an unknown property gives -1 instead of an exception.
            PropertyDescriptor prop = properties.Find(property, true);
            if (prop == null)
                return -1;

            return FindCore(prop, key);
        }

        public T Find(Predicate<T> match)
        {
            foreach (T item in Items)
            {
                if (match(item))
                {
                    return item;
                }
            }

            // Returns default(T), which is null for reference types, when nothing matches or the
            // list is empty.
            return default(T);
        }

        #endregion

        // Workaround because (in .Net 4.0) these internal methods/properties of BindingList
        // below use internal types in their signatures, what keeps us from specifying
        // suitable interfaces for BindingList itself.
        #region ISortableBindingList Implementation

        bool ISortableBindingList<T>.AllowEdit { get { return AllowEdit; } set { AllowEdit = value; } }
        /// <summary>
        /// These explicit members forward to BindingList members so the list can be used through
        /// the interface.
        /// </summary>
        bool ISortableBindingList<T>.AllowNew { get { return AllowNew; } set { AllowNew = value; } }
        bool ISortableBindingList<T>.AllowRemove { get { return AllowRemove; } set { AllowRemove = value; } }
        bool ISortableBindingList<T>.RaiseListChangedEvents { get { return RaiseListChangedEvents; } set { RaiseListChangedEvents = value; } }
        event AddingNewEventHandler ISortableBindingList<T>.AddingNew { add { AddingNew += value; } remove { AddingNew -= value; } }
        T ISortableBindingList<T>.AddNew() { return AddNew(); }
        void ISortableBindingList<T>.EndNew(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex < Count)
                newItems.Remove(this[itemIndex]);
            EndNew(itemIndex);
        }
        void ISortableBindingList<T>.ResetBindings() { ResetBindings(); }
        void ISortableBindingList<T>.ResetItem(int position) { ResetItem(position); }
        
        #endregion
    }
}
