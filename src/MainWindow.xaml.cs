/*
 * Hosts a frame whose page is swapped by setting its Source to a relative XAML URI; the products
 * page is shown at start, and the two buttons switch between the products and persons pages.
 */
using System;
using System.Windows;

namespace PrireZa.FirefoxLikeSearch
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            this.mainFrame.Source = new Uri("Views/ProductsPage.xaml", UriKind.Relative);
        }

        private void productsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mainFrame.Source = new Uri("Views/ProductsPage.xaml", UriKind.Relative);
        }

        private void personsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mainFrame.Source = new Uri("Views/PersonsPage.xaml", UriKind.Relative);
        }
    }
}
