/*
 * Checks, against a TestCollectionView, which row a SearchViewModel makes current as the term
 * changes and as the next and previous commands run. Each test binds the search to a page view
 * model's private match function, so it covers both that function's field rules and the stepping,
 * wrapping and no-result behaviour. It reads results back from the view's current item.
 */
using System;
using System.Reflection;
using PrireZa.FirefoxLikeSearch.Models;
using PrireZa.FirefoxLikeSearch.ViewModels;
using Xunit;

namespace PrireZa.FirefoxLikeSearch.Tests
{
    public class SearchViewModelTests
    {
        /// <summary>
        /// Joins a SearchViewModel to the rows as the page's view model does, with that view
        /// model's own private match function.
        /// </summary>
        private static SearchViewModel<T> CreateSearch<T>(Type viewModelType, TestCollectionView view)
            where T : class
        {
            // The match function is looked up as a private static method, and the delegate fits
            // only if it takes a T and a string and returns bool; a rename, an instance method or
            // another signature makes GetMethod return null or CreateDelegate throw, and every
            // test fails at setup.
            var itemMatch = viewModelType.GetMethod("ItemMatch", BindingFlags.NonPublic | BindingFlags.Static);
            return new SearchViewModel<T>(view, (Func<T, string, bool>)Delegate.CreateDelegate(typeof(Func<T, string, bool>), itemMatch));
        }

        private static string CurrentName(TestCollectionView view)
        {
            var product = view.CurrentItem as Product;
            // Rows that are not Product are cast to Person, so a view holding any other type
            // throws InvalidCastException here.
            return null != product ? product.Name : ((Person)view.CurrentItem).Name;
        }

        [Fact]
        public void ProductsSearchMatchesNameAnywhereAndCodesAsPrefixesAndSteps()
        {
            var view = new TestCollectionView(Product.GetTestProducts());
            var search = CreateSearch<Product>(typeof(ProductsViewModel), view);

            search.SearchTerm = "nhib";
            Assert.Equal("NHibernate", CurrentName(view));

            // Two products contain "nhib"; Next moves to the second, and Next again wraps back to
            // the first.
            search.NextCommand.Execute(null);
            Assert.Equal("Summer of NHibernate", CurrentName(view));
            search.NextCommand.Execute(null);
            Assert.Equal("NHibernate", CurrentName(view));
            search.PreviousCommand.Execute(null);
            Assert.Equal("Summer of NHibernate", CurrentName(view));

            search.SearchTerm = "P0013";
            // "P0013" finds Active Reports while "0013" below finds nothing, so codes match only
            // from their start.
            Assert.Equal("Active Reports", CurrentName(view));
            search.SearchTerm = "0908";
            Assert.Equal("TeamCity 4", CurrentName(view));

            search.SearchTerm = "0013";
            Assert.True(search.NoResults);
            search.SearchTerm = "4567890";
            Assert.True(search.NoResults);
            // A failed term leaves the current row where the last successful term put it.
            Assert.Equal("TeamCity 4", CurrentName(view));
        }

        [Fact]
        public void PersonsSearchMatchesNameAndDescriptionAnywhereAndUrlAsPrefix()
        {
            var view = new TestCollectionView(Person.GetTestPersons());
            var search = CreateSearch<Person>(typeof(PersonsViewModel), view);

            search.SearchTerm = "grant";
            Assert.Equal("Oliver Grant", CurrentName(view));
            // Upper case still matches, so the persons match ignores case; by the test's name this
            // term is found in the description, not the name.
            search.SearchTerm = "JEDI";
            Assert.Equal("Tom Weller", CurrentName(view));
            search.SearchTerm = "http://bencarver";
            Assert.Equal("Ben Carver", CurrentName(view));

            // The URL matches only from its start, so a piece from its middle gives no result.
            search.SearchTerm = "bencarver.example";
            Assert.True(search.NoResults);
        }

        [Fact]
        public void NoMatchDisablesStepsUntilANewTermMatches()
        {
            var view = new TestCollectionView(Product.GetTestProducts());
            var search = CreateSearch<Product>(typeof(ProductsViewModel), view);

            search.SearchTerm = "qqq";
            Assert.True(search.NoResults);
            Assert.False(search.NextCommand.CanExecute(null));
            Assert.False(search.PreviousCommand.CanExecute(null));

            search.SearchTerm = "trac";
            Assert.False(search.NoResults);
            Assert.True(search.NextCommand.CanExecute(null));
            Assert.True(search.PreviousCommand.CanExecute(null));
            Assert.Equal("Trac", CurrentName(view));

            // An empty term keeps the row found last but disables both steps again, as a failed
            // term did.
            search.SearchTerm = string.Empty;
            Assert.Equal("Trac", CurrentName(view));
            Assert.False(search.NextCommand.CanExecute(null));
            Assert.False(search.PreviousCommand.CanExecute(null));
        }

        [Fact]
        public void SearchKeepsAMatchingRowWrapsBackwardAndFollowsTheViewsOrder()
        {
            var view = new TestCollectionView(Product.GetTestProducts());
            var search = CreateSearch<Product>(typeof(ProductsViewModel), view);

            // More letters keep the current row while it still matches, though an earlier row
            // matches too.
            search.SearchTerm = "toolkit";
            search.SearchTerm = "w";
            search.SearchTerm = "wp";
            Assert.Equal("WPF Toolkit", CurrentName(view));

            // Previous from the first row wraps to the last match.
            search.SearchTerm = "visual studio";
            search.SearchTerm = "visual";
            search.PreviousCommand.Execute(null);
            Assert.Equal("VisualSVN Server", CurrentName(view));

            // A sort raises Reset; the search then runs in the new order.
            view.Sort((a, b) => string.CompareOrdinal(((Product)b).Name, ((Product)a).Name));
            search.SearchTerm = "nhib";
            // The comparison compares b to a, so names sort in descending ordinal order and
            // "Summer of NHibernate" ('S') comes before "NHibernate" ('N'), making it the first
            // match.
            Assert.Equal("Summer of NHibernate", CurrentName(view));
        }
    }
}
