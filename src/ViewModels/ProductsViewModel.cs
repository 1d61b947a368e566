/*
 * Exposes the sample products through their default collection view and attaches a search matching
 * code, barcode or name.
 */
using System.ComponentModel;
using System.Windows.Data;
using PrireZa.FirefoxLikeSearch.Models;

namespace PrireZa.FirefoxLikeSearch.ViewModels
{
    class ProductsViewModel : ViewModel
    {
        public ProductsViewModel()
        {
            this.Products = CollectionViewSource.GetDefaultView(Product.GetTestProducts());
            this.Search = new SearchViewModel<Product>(this.Products, ItemMatch);
        }

        public ICollectionView Products { get; private set; }
        public SearchViewModel<Product> Search { get; private set; }

        /// <summary>
        /// Case-insensitive; code and barcode must begin with the term while the name need only
        /// contain it, so "p001" matches codes p0010 to p0019.
        /// </summary>
        private static bool ItemMatch(Product item, string searchTerm)
        {
            searchTerm = searchTerm.ToLower();

            return item.Code.ToLower().StartsWith(searchTerm)
                || item.Barcode.ToLower().StartsWith(searchTerm)
                || item.Name.ToLower().Contains(searchTerm);
        }
    }
}
