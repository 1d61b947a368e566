/*
 * Exposes the sample persons through their default collection view and attaches a search that
 * matches a term against each person's text fields.
 */
using System.ComponentModel;
using System.Windows.Data;
using PrireZa.FirefoxLikeSearch.Models;

namespace PrireZa.FirefoxLikeSearch.ViewModels
{
    class PersonsViewModel : ViewModel
    {
        public PersonsViewModel()
        {
            this.Persons = CollectionViewSource.GetDefaultView(Person.GetTestPersons());
            this.Search = new SearchViewModel<Person>(this.Persons, ItemMatch);
        }

        public ICollectionView Persons { get; private set; }
        public SearchViewModel<Person> Search { get; private set; }

        /// <summary>
        /// Both sides are lowercased for a case-insensitive match; the URL only matches by prefix,
        /// so "http" hits every entry, while "blog" never matches through the URL.
        /// </summary>
        private static bool ItemMatch(Person item, string searchTerm)
        {
            searchTerm = searchTerm.ToLower();

            return item.Name.ToLower().Contains(searchTerm)
                || item.Url.ToLower().StartsWith(searchTerm)
                || item.Description.ToLower().Contains(searchTerm);
        }
    }
}
