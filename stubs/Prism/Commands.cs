// Stand-in for Prism.Commands written for this project: DelegateCommand with CanExecute and observed properties.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        protected abstract void Execute(object parameter);
        protected abstract bool CanExecute(object parameter);
        void ICommand.Execute(object parameter) => Execute(parameter);
        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

        protected internal void ObservesPropertyInternal(LambdaExpression expression)
        {
            if (!(expression.Body is MemberExpression m) || !(m.Expression is Expression owner)) throw new NotSupportedException("Only property expressions are supported.");
            if (Expression.Lambda(owner).Compile().DynamicInvoke() is INotifyPropertyChanged source)
                source.PropertyChanged += (s, e) => { if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == m.Member.Name) RaiseCanExecuteChanged(); };
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        readonly Action execute;
        Func<bool> canExecute;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true) { }
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            canExecute = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute() => execute();
        public bool CanExecute() => canExecute();
        protected override void Execute(object parameter) => Execute();
        protected override bool CanExecute(object parameter) => CanExecute();

        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression) { ObservesPropertyInternal(propertyExpression); return this; }
        public DelegateCommand ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            canExecute = canExecuteExpression.Compile();
            ObservesPropertyInternal(canExecuteExpression);
            return this;
        }
    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        readonly Action<T> execute;
        Func<T, bool> canExecute;

        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true) { }
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            execute = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            canExecute = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute(T parameter) => execute(parameter);
        public bool CanExecute(T parameter) => canExecute(parameter);
        protected override void Execute(object parameter) => Execute(parameter == null ? default(T) : (T)parameter);
        protected override bool CanExecute(object parameter) => CanExecute(parameter == null ? default(T) : (T)parameter);

        public DelegateCommand<T> ObservesProperty<TP>(Expression<Func<TP>> propertyExpression) { ObservesPropertyInternal(propertyExpression); return this; }
        public DelegateCommand<T> ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            var f = canExecuteExpression.Compile();
            canExecute = _ => f();
            ObservesPropertyInternal(canExecuteExpression);
            return this;
        }
    }
}
