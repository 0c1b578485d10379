/*
 * Gathers the BindingList members the program uses on top of IList: edit, add and remove
 * permissions, adding, ending and cancelling new items, change events and resets. It also adds
 * searching, where Find by property name returns an index and Find by predicate returns an item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VDNMgr.Utility
{
    public interface ISortableBindingList<T> : IList<T>
    {
        #region List Modification

        bool AllowEdit { set; get; }
        bool AllowNew { set; get; }
        bool AllowRemove { set; get; }
        event AddingNewEventHandler AddingNew;
        T AddNew();
        bool RaiseListChangedEvents { set; get; }
        event ListChangedEventHandler ListChanged;
        void CancelNew(int itemIndex);
        /// <summary>
        /// SortableBindingList's implementation of this method also drops the item at that index
        /// from NewItems before ending it.
        /// </summary>
        void EndNew(int itemIndex);
        /// <summary>
        /// The items made by AddNew that no value has been committed in yet, through EndNew.
        /// </summary>
        List<T> NewItems { get; }
        void ResetBindings();
        void ResetItem(int position);

        #endregion

        #region Searching

        T Find(Predicate<T> match);
        int Find(string property, object key);

        #endregion
    }
}
