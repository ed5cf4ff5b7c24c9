// Stand-in for Xamarin.CommunityToolkit.ObjectModel written for this project: AsyncCommand, ObservableObject, ObservableRangeCollection, Grouping.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.ObjectModel
{
    public interface IAsyncCommand : ICommand { Task ExecuteAsync(); void RaiseCanExecuteChanged(); }
    public interface IAsyncCommand<T> : ICommand { Task ExecuteAsync(T parameter); void RaiseCanExecuteChanged(); bool CanExecute(T parameter); }

    public abstract class BaseAsyncCommand : ICommand
    {
        readonly Func<object, bool> canExecute;
        readonly Action<Exception> onException;
        readonly bool continueOnCapturedContext, allowsMultipleExecutions;
        int executions;

        protected BaseAsyncCommand(Func<object, bool> canExecute, Action<Exception> onException, bool continueOnCapturedContext, bool allowsMultipleExecutions)
        {
            this.canExecute = canExecute ?? (_ => true);
            this.onException = onException;
            this.continueOnCapturedContext = continueOnCapturedContext;
            this.allowsMultipleExecutions = allowsMultipleExecutions;
        }

        public event EventHandler CanExecuteChanged;
        public bool AllowsMultipleExecutions => allowsMultipleExecutions;
        public bool IsExecuting => executions > 0;

        public bool CanExecute(object parameter) => (allowsMultipleExecutions || !IsExecuting) && canExecute(parameter);
        public void RaiseCanExecuteChanged() => Device.BeginInvokeOnMainThread(() => CanExecuteChanged?.Invoke(this, EventArgs.Empty));

        protected async Task Run(Func<Task> execute)
        {
            executions++;
            if (executions == 1 && !allowsMultipleExecutions) CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            try { await execute().ConfigureAwait(continueOnCapturedContext); }
            catch (Exception e) when (onException != null) { onException(e); }
            finally
            {
                executions--;
                if (executions == 0 && !allowsMultipleExecutions) CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected abstract Task ExecuteObject(object parameter);
        async void ICommand.Execute(object parameter)
        {
            try { await ExecuteObject(parameter); }
            catch (Exception) { }
        }
    }

    public class AsyncCommand : BaseAsyncCommand, IAsyncCommand
    {
        readonly Func<Task> execute;
        public AsyncCommand(Func<Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null, bool continueOnCapturedContext = false, bool allowsMultipleExecutions = true)
            : base(canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions) { this.execute = execute ?? throw new ArgumentNullException(nameof(execute)); }
        public AsyncCommand(Func<Task> execute, Func<bool> canExecute, Action<Exception> onException = null, bool continueOnCapturedContext = false, bool allowsMultipleExecutions = true)
            : this(execute, _ => canExecute(), onException, continueOnCapturedContext, allowsMultipleExecutions) { }
        public Task ExecuteAsync() => Run(execute);
        protected override Task ExecuteObject(object parameter) => ExecuteAsync();
    }

    public class AsyncCommand<T> : BaseAsyncCommand, IAsyncCommand<T>
    {
        readonly Func<T, Task> execute;
        public AsyncCommand(Func<T, Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null, bool continueOnCapturedContext = false, bool allowsMultipleExecutions = true)
            : base(canExecute, onException, continueOnCapturedContext, allowsMultipleExecutions) { this.execute = execute ?? throw new ArgumentNullException(nameof(execute)); }
        public AsyncCommand(Func<T, Task> execute, Func<bool> canExecute, Action<Exception> onException = null, bool continueOnCapturedContext = false, bool allowsMultipleExecutions = true)
            : this(execute, _ => canExecute(), onException, continueOnCapturedContext, allowsMultipleExecutions) { }
        public bool CanExecute(T parameter) => CanExecute((object)parameter);
        public Task ExecuteAsync(T parameter) => Run(() => execute(parameter));
        protected override Task ExecuteObject(object parameter)
        {
            if (parameter != null && !(parameter is T)) throw new InvalidCommandParameterException(typeof(T), parameter.GetType());
            return ExecuteAsync(parameter == null ? default(T) : (T)parameter);
        }
    }

    public class InvalidCommandParameterException : Exception
    {
        public InvalidCommandParameterException(Type expected, Type actual) : base($"Invalid type for parameter. Expected Type {expected}, but received Type {actual}") { }
    }

    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "", Action onChanging = null, Action onChanged = null, Func<T, T, bool> validateValue = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value)) return false;
            if (validateValue != null && !validateValue(backingStore, value)) return false;
            onChanging?.Invoke();
            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        public ObservableRangeCollection() { }
        public ObservableRangeCollection(IEnumerable<T> collection) : base(collection) { }

        public void AddRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
        {
            var items = collection.ToList();
            if (items.Count == 0) return;
            CheckReentrancy();
            foreach (var i in items) Items.Add(i);
            Notify();
        }

        public void RemoveRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Reset)
        {
            CheckReentrancy();
            var changed = false;
            foreach (var i in collection.ToList()) changed |= Items.Remove(i);
            if (changed) Notify();
        }

        public void Replace(T item) => ReplaceRange(new[] { item });

        public void ReplaceRange(IEnumerable<T> collection)
        {
            CheckReentrancy();
            Items.Clear();
            foreach (var i in collection) Items.Add(i);
            Notify();
        }

        void Notify()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    public class Grouping<TKey, TItem> : ObservableRangeCollection<TItem>
    {
        public Grouping(TKey key, IEnumerable<TItem> items) : base(items) { Key = key; }
        public TKey Key { get; }
        public IList<TItem> Items => base.Items;
    }

    public class Grouping<TKey, TSubKey, TItem> : ObservableRangeCollection<TItem>
    {
        public Grouping(TKey key, TSubKey subKey, IEnumerable<TItem> items) : base(items) { Key = key; SubKey = subKey; }
        public TKey Key { get; }
        public TSubKey SubKey { get; }
        public IList<TItem> Items => base.Items;
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel.Extensions
{
    public static class SafeFireAndForgetExtensions
    {
        /// <summary>Runs the task without awaiting it; an exception goes to onException (or is dropped).</summary>
        public static async void SafeFireAndForget(this Task task, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            try { await task.ConfigureAwait(continueOnCapturedContext); }
            catch (Exception e) { onException?.Invoke(e); }
        }
    }
}

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class MainThreadHelper
    {
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }
}

namespace Xamarin.CommunityToolkit.Core
{
    public static class Constants
    {
        public static class PopupViewModel { public const string IgnoreBackgroundTapKey = "IgnoreBackgroundTap"; }
    }
}
