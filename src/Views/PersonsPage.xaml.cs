/*
 * Persons page code-behind; after loading its XAML it sets a new persons view model as the data
 * context for its bindings.
 */
using System.Windows.Controls;
using PrireZa.FirefoxLikeSearch.ViewModels;

namespace PrireZa.FirefoxLikeSearch.Views
{
    /// <summary>
    /// Interaction logic for PersonsPage.xaml
    /// </summary>
    partial class PersonsPage : Page
    {
        public PersonsPage()
        {
            InitializeComponent();

            this.DataContext = new PersonsViewModel();
        }
    }
}
