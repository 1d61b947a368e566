/*
 * Finds the next or previous item that a supplied predicate matches against the current search
 * term, moves the view's current item there, and wraps around the ends. Searches run over a list
 * snapshot of the view's items, rebuilt whenever the view reports a collection change. Setting the
 * term searches forward from the current item; Next and Previous step past it. When nothing
 * matches, NoResults turns on and both commands disable until the term changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using PrireZa.FirefoxLikeSearch.Infrastructure;

namespace PrireZa.FirefoxLikeSearch.ViewModels
{
    class SearchViewModel<T> : ViewModel
        where T : class
    {
        private readonly Func<T, string, bool> _itemMatch;

        private bool _noResults;
        private enum SearchType { Forward, ForwardSkipCurrent, Backward }

        public SearchViewModel(ICollectionView collectionView, Func<T, string, bool> itemMatch)
        {
            this.CollectionView = collectionView;

            // Subscribed before the first build, so the index keeps following the view's order
            // after adds, removes or resets.
            this.CollectionView.CollectionChanged +=
                (sender, e) => RebuildSearchIndex();

            RebuildSearchIndex();

            _itemMatch = itemMatch;

            // Both commands are disabled on an empty term or after a failed search, since stepping
            // again cannot find anything.
            this.NextCommand = new DelegateCommand(
                p => FindItem(SearchType.ForwardSkipCurrent),
                x => !string.IsNullOrEmpty(this.SearchTerm) && !this.NoResults);

            this.PreviousCommand = new DelegateCommand(
                p => FindItem(SearchType.Backward),
                x => !string.IsNullOrEmpty(this.SearchTerm) && !this.NoResults);
        }

        #region Properties

        protected ICollectionView CollectionView { get; private set; }
        /// <summary>
        /// Kept in the view's own order, so its indexes line up with
        /// CollectionView.CurrentPosition.
        /// </summary>
        protected IList<T> SearchIndex { get; private set; }

        public ICommand NextCommand { get; private set; }
        public ICommand PreviousCommand { get; private set; }

        private string _searchTerm = string.Empty;
        public bool NoResults
        {
            get { return _noResults; }
            set
            {
                if (_noResults == value)
                    return;

                _noResults = value;
                OnPropertyChanged("NoResults");
            }
        }

        public string SearchTerm
        {
            get { return _searchTerm; }

            set
            {
                if (_searchTerm == value)
                    return;

                _searchTerm = value;
                OnPropertyChanged("SearchTerm");

                // NoResults is cleared first so a new term can re-enable the commands; the forward
                // search includes the current item, so lengthening a term that still matches
                // leaves the selection in place.
                NoResults = false;
                FindItem(SearchType.Forward);
            }
        }

        #endregion

        private void FindItem(SearchType type)
        {
            if (string.IsNullOrEmpty(SearchTerm))
                return;

            T item;

            // Each case scans from the current position towards one end and then wraps; with 5
            // items and current at 4, ForwardSkipCurrent scans 5..4 (empty) then 0..4, and
            // Backward at 0 scans -1..0 (empty) then 4..0.
            switch (type)
            {
                case SearchType.Forward:
                    item = FindItem(CollectionView.CurrentPosition, SearchIndex.Count - 1)
                        ?? FindItem(0, CollectionView.CurrentPosition);
                    break;
                case SearchType.ForwardSkipCurrent:
                    item = FindItem(CollectionView.CurrentPosition + 1, SearchIndex.Count - 1)
                        ?? FindItem(0, CollectionView.CurrentPosition);
                    break;
                case SearchType.Backward:
                    item = FindItemReverse(CollectionView.CurrentPosition - 1, 0)
                        ?? FindItemReverse(SearchIndex.Count - 1, CollectionView.CurrentPosition);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }

            if (null == item)
                NoResults = true;
            else
                CollectionView.MoveCurrentTo(item);
        }

        /// <summary>
        /// Bounds are inclusive, and a start past the end scans nothing and returns null.
        /// </summary>
        private T FindItem(int startIndex, int endIndex)
        {
            for (int i = startIndex; i <= endIndex; i++)
            {
                if (_itemMatch(SearchIndex[i], this.SearchTerm))
                    return SearchIndex[i];
            }

            return null;
        }

        private T FindItemReverse(int startIndex, int endIndex)
        {
            for (int i = startIndex; i >= endIndex; i--)
            {
                if (_itemMatch(SearchIndex[i], this.SearchTerm))
                    return SearchIndex[i];
            }

            return null;
        }

        private void RebuildSearchIndex()
        {
            this.SearchIndex = new List<T>();
            foreach (var item in this.CollectionView)
            {
                this.SearchIndex.Add((T)item);
            }
        }
    }
}
