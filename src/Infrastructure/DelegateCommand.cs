/*
 * Adapts a pair of delegates to ICommand so view models can expose actions to bindings, with an
 * optional predicate deciding whether the command is enabled.
 */
using System;
using System.Windows.Input;

namespace PrireZa.FirefoxLikeSearch.Infrastructure
{
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _executeAction;
        private readonly Predicate<object> _canExecute;

        /// <summary>
        /// Subscriptions are forwarded to CommandManager.RequerySuggested, so WPF re-queries
        /// CanExecute on its own input and focus changes and this class never raises the event
        /// itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DelegateCommand(Action<object> executeAction)
            : this(executeAction, null)
        {
        }

        public DelegateCommand(Action<object> executeAction, Predicate<object> canExecute)
        {
            _executeAction = executeAction;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _executeAction(parameter);
        }
    }
}
