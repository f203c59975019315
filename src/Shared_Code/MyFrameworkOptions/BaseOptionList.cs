/*
 * Keeps a bindable list of option items that serializes to a ListObject of each item's serialized
 * value and can be rebuilt from one. A delegate supplies the default contents. The insert, set,
 * remove and clear overrides all pass through the ItemAdded and ItemRemoved hooks, so a subclass
 * sees every change, including the clears that Deserialize and SetValueToDefault perform. Copy
 * round-trips through Serialize, so the target ends up with new item instances rather than the
 * source's.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GALRARIX.OptionsModular
{
    public class BaseOptionList<ItemType> : BindingList<ItemType>, IBaseOptionStructure where ItemType : IBaseOptionItem, new()
    {
        public delegate List<ItemType> GetDefaultListDelegate();

        /// <summary>
        /// Supplies the default items; when it is null, the default list is empty.
        /// </summary>
        private GetDefaultListDelegate m_oDefaultListDelegate;

        public BaseOptionList() :
            this(null)
        {
        }

        public BaseOptionList(GetDefaultListDelegate DefaultListDelegate)
        {
            m_oDefaultListDelegate = DefaultListDelegate;
            // Without a delegate, the list starts empty.
            if (m_oDefaultListDelegate != null)
            {
                SetValueToDefault();
            }
        }


        protected virtual void ItemAdded(ItemType TheItem)
        {
        }

        protected virtual void ItemRemoved(ItemType TheItem)
        {
        }

        protected override void InsertItem(int Index, ItemType TheItem)
        {
            base.InsertItem(Index, TheItem);
            ItemAdded(TheItem);
        }

        protected override void SetItem(int Index, ItemType TheItem)
        {
            // The outgoing item is captured before the base replaces it, so ItemRemoved receives
            // it, and it runs before ItemAdded for the new item.
            ItemType OldItem = this[Index];
            base.SetItem(Index, TheItem);
            ItemRemoved(OldItem);
            ItemAdded(TheItem);
        }

        protected override void RemoveItem(int Index)
        {
            ItemType OldItem = this[Index];
            base.RemoveItem(Index);
            ItemRemoved(OldItem);
        }

        protected override void ClearItems()
        {
            // The items are snapshotted first, because once the base clears the list the removed
            // items can no longer be reached.
            List<ItemType> OldItems = new List<ItemType>(this);
            base.ClearItems();
            foreach (ItemType OldItem in OldItems)
            {
                ItemRemoved(OldItem);
            }
        }

        public void SortByComparison(Comparison<ItemType> TheComparison)
        {
            List<ItemType> TheItems = new List<ItemType>(this);
            TheItems.Sort(TheComparison);
            for (int I = 0; I < TheItems.Count; I++)
            {
                // Writing through Items bypasses SetItem, so the add and remove hooks do not fire
                // for a mere reorder. ResetBindings then raises a single reset notification.
                Items[I] = TheItems[I];
            }
            ResetBindings();
        }

        public IBaseOptionItem[] GetOptionsValues()
        {
            List<IBaseOptionItem> TheValues = new List<IBaseOptionItem>();
            foreach (ItemType TheItem in this)
            {
                // Null entries are skipped, so Serialize leaves them out.
                if (TheItem != null)
                {
                    TheValues.Add(TheItem);
                }
            }
            return TheValues.ToArray();
        }

        public object Serialize()
        {
            ListObject TheList = new ListObject();
            foreach (IBaseOptionItem TheItem in GetOptionsValues())
            {
                TheList.Add(TheItem.Serialize());
            }
            return TheList;
        }

        public void Deserialize(object TheValue)
        {
            // Anything other than a ListObject, including null, resets the list to its defaults.
            if (!(TheValue is ListObject))
            {
                SetValueToDefault();
                return;
            }

            Clear();
            foreach (object TheItemValue in (ListObject)TheValue)
            {
                ItemType NewItem = new ItemType();
                // Each new item is added before it is deserialized, so ItemAdded sees a
                // default-constructed item.
                Add(NewItem);
                NewItem.Deserialize(TheItemValue);
            }
        }

        public void SetValueToDefault()
        {
            Clear();
            if (m_oDefaultListDelegate != null)
            {
                foreach (ItemType TheItem in m_oDefaultListDelegate())
                {
                    Add(TheItem);
                }
            }
        }

        public void Copy(BaseOptionList<ItemType> Source)
        {
            // Round-tripping through the serialized form gives this list new items equal in value
            // to Source's.
            Deserialize(Source.Serialize());
        }
    }
}
