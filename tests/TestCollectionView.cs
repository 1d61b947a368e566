/*
 * Holds the rows in a list with an index for the current row; a caller moves that index with
 * MoveCurrentTo, reads it through CurrentItem and walks the rows in list order by enumerating.
 * Sort reorders the list in place, keeps the same item current and announces the change with a
 * Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace PrireZa.FirefoxLikeSearch.Tests
{
    /// <summary>
    /// A small collection view over a list, standing in for the view that CollectionViewSource
    /// gives the pages, which Mono lacks. Only the members that SearchViewModel uses work.
    /// </summary>
    class TestCollectionView : ICollectionView
    {
        private readonly List<object> _items;

        public TestCollectionView(IEnumerable items)
        {
            // The items are copied, so later changes to the source collection are not seen; the
            // current position starts at 0, the first row.
            _items = new List<object>(items.Cast<object>());
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        /// <summary>
        /// Handlers added to these two events are discarded, so listeners are never told when the
        /// current row moves.
        /// </summary>
        public event CurrentChangingEventHandler CurrentChanging { add { } remove { } }
        public event EventHandler CurrentChanged { add { } remove { } }

        public int CurrentPosition { get; private set; }

        public object CurrentItem
        {
            // With no rows, or after a failed MoveCurrentTo leaves -1, this index is out of range
            // and throws ArgumentOutOfRangeException.
            get { return _items[this.CurrentPosition]; }
        }

        /// <summary>
        /// Reorders the rows as a column sort does: the current item is kept and a Reset is raised.
        /// </summary>
        public void Sort(Comparison<object> comparison)
        {
            var current = this.CurrentItem;
            _items.Sort(comparison);
            // IndexOf compares with Equals and returns the first equal row, so with duplicate rows
            // the current row may land on the first copy.
            this.CurrentPosition = _items.IndexOf(current);
            // Invoked without a null check, so Sort needs a listener attached first; the tests
            // build the search before sorting.
            this.CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool MoveCurrentTo(object item)
        {
            // An item not in the list gives -1 and a false result.
            this.CurrentPosition = _items.IndexOf(item);
            return this.CurrentPosition >= 0;
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates in the list's present order, so after Sort a search sees the rows sorted.
            return _items.GetEnumerator();
        }

        /// <summary>
        /// Each member from here on throws NotSupportedException, so code that used filtering,
        /// grouping, culture or relative moves would fail loudly here.
        /// </summary>
        public CultureInfo Culture { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IEnumerable SourceCollection { get { throw new NotSupportedException(); } }
        public Predicate<object> Filter { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool CanFilter { get { throw new NotSupportedException(); } }
        public SortDescriptionCollection SortDescriptions { get { throw new NotSupportedException(); } }
        public bool CanSort { get { throw new NotSupportedException(); } }
        public bool CanGroup { get { throw new NotSupportedException(); } }
        public ObservableCollection<GroupDescription> GroupDescriptions { get { throw new NotSupportedException(); } }
        public ReadOnlyObservableCollection<object> Groups { get { throw new NotSupportedException(); } }
        public bool IsEmpty { get { throw new NotSupportedException(); } }
        public bool IsCurrentAfterLast { get { throw new NotSupportedException(); } }
        public bool IsCurrentBeforeFirst { get { throw new NotSupportedException(); } }
        public bool Contains(object item) { throw new NotSupportedException(); }
        public void Refresh() { throw new NotSupportedException(); }
        public IDisposable DeferRefresh() { throw new NotSupportedException(); }
        public bool MoveCurrentToFirst() { throw new NotSupportedException(); }
        public bool MoveCurrentToLast() { throw new NotSupportedException(); }
        public bool MoveCurrentToNext() { throw new NotSupportedException(); }
        public bool MoveCurrentToPrevious() { throw new NotSupportedException(); }
        public bool MoveCurrentToPosition(int position) { throw new NotSupportedException(); }
    }
}
