// Stands in for the maker's shared library Atlas.Common (its WPF helpers).
using System;
using System.Windows.Input;

namespace Atlas.Common.Wpf.Commands
{
    /// <summary>
    /// A command that runs an action and can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;

        public DelegateCommand(Action execute)
        {
            _execute = execute;
        }

        // CanExecute never changes, so there is nothing to raise.
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
