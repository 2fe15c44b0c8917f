/*
 * Undoes the filter and sort state left on an ObjectTable during an iteration once this object is
 * disposed.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Printing.ListAndLabel.Converter.ObjectDataProvider
{
    internal class CleanUpAfterIterator<T> : IDisposable
    {
        private TalrovelObjectDataProvider _provider;
        private ObjectTable<T> _table;
        private bool _remove;
        private bool disposed;

        public CleanUpAfterIterator(TalrovelObjectDataProvider provider, ObjectTable<T> table, bool remove)
        {
            _provider = provider;
            _table = table;
            _remove = remove;
        }

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~CleanUpAfterIterator()
        {
            Dispose(false);
        }


        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (this.disposed)
            {
                return;
            }

            // Only an explicit Dispose touches the provider and table; the finalizer path just
            // marks the object disposed.
            if (disposing)
            {
                // The filter is removed from the provider's FilterPredicates only when remove was
                // requested and a filter is set; filter and sort description are cleared either
                // way.
                if (_remove && !string.IsNullOrEmpty(_table.AdvancedFilter))
                {
                    _provider.FilterPredicates.Remove(_table.AdvancedFilter);
                }
                _table.AdvancedFilter = null;
                _table.SortDescription = null;
            }

            this.disposed = true;
        }
    }
}
