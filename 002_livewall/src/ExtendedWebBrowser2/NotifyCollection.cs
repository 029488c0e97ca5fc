/*
 * Holds a list of items and raises CollectionChanged with empty event args after every clear,
 * insert, remove or replace. The base change runs first, so listeners see the updated contents.
 */
using System;

namespace ExtendedWebBrowser2
{
    class NotifyCollection<T>: System.Collections.ObjectModel.Collection<T>   
    {
         
        public event EventHandler CollectionChanged;
        protected virtual void OnCollectionChanged(EventArgs e)
        {
            // With no subscribers the event field is null and nothing is raised.
            if (this.CollectionChanged != null)
                this.CollectionChanged(this, e);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.OnCollectionChanged(EventArgs.Empty);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.OnCollectionChanged(EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.OnCollectionChanged(EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            this.OnCollectionChanged(EventArgs.Empty);
        }
    
    }
}
