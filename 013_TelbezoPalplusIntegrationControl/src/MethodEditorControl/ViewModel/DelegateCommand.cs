/*
 * Provides the method editor's commands, which hand both the command instance and the command
 * parameter to their action, so one handler can tell commands apart. The generic form casts the
 * parameter to T before the action or the predicate sees it. Both forms requery through
 * CommandManager.RequerySuggested, as RelayCommand does.
 */
using System;
using System.Windows.Input;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    /// <summary>
    /// Command of the method editor: the action gets the command itself and the command parameter.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<DelegateCommand, object> execute;
        private readonly Func<object, bool> canExecute;

        public DelegateCommand(Action<DelegateCommand, object> execute, Func<object, bool> canExecute)
        {
            if (execute == null)
            {
                // The action is required, and a null predicate means the command can always
                // execute.
                throw new ArgumentNullException("execute");
            }
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            // Passing this lets a handler with the matching signature, such as
            // MethodViewModel.SetToDefault, be bound directly.
            execute(this, parameter);
        }
    }

    /// <summary>
    /// Typed form of <see cref="DelegateCommand"/>: the parameter is cast to T.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<DelegateCommand<T>, T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<DelegateCommand<T>, T> execute, Func<T, bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // Without a predicate no cast happens here, so a parameter of the wrong type only
            // fails in Execute. A null parameter with a value-type T throws NullReferenceException
            // on unboxing.
            return canExecute == null || canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            // The same cast applies here: a parameter of another type throws InvalidCastException
            // before the action runs.
            execute(this, (T)parameter);
        }
    }
}
