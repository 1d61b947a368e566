/*
 * Base class for the view models; it raises PropertyChanged for a named property so bindings
 * refresh.
 */
using System.ComponentModel;

namespace PrireZa.FirefoxLikeSearch.ViewModels
{
    public abstract class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying to a local keeps the handler from turning null between the check and the
            // call if another thread unsubscribes.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;

            if (null != propertyChanged)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
