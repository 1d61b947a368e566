using System.Windows.Controls;

namespace PrireZa.FirefoxLikeSearch.Views
{
    /// <summary>
    /// Interaction logic for SearchUserControl.xaml
    /// </summary>
    partial class SearchUserControl : UserControl
    {
        /// <summary>
        /// Has no logic of its own; it binds to a SearchViewModel via DataContext.
        /// </summary>
        public SearchUserControl()
        {
            InitializeComponent();
        }
    }
}
