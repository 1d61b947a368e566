/*
 * Products page code-behind; after loading its XAML it sets a new products view model, with
 * freshly randomized prices, as its data context.
 */
using System.Windows.Controls;
using PrireZa.FirefoxLikeSearch.ViewModels;

namespace PrireZa.FirefoxLikeSearch.Views
{
    /// <summary>
    /// Interaction logic for ProductsPage.xaml
    /// </summary>
    partial class ProductsPage : Page
    {
        public ProductsPage()
        {
            InitializeComponent();

            this.DataContext = new ProductsViewModel();
        }
    }
}
