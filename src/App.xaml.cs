using System.Windows;

namespace PrireZa.FirefoxLikeSearch
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
