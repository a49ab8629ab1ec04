// Stand-in for Prism.Commands.DelegateCommandBase (Prism.Forms): what DelegateCommand and
// DelegateCommand<T> share.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// A command whose CanExecuteChanged is raised on the thread that made it, by hand
    /// (RaiseCanExecuteChanged) or whenever an observed property changes.
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly SynchronizationContext synchronizationContext = SynchronizationContext.Current;
        private readonly HashSet<string> observedPaths = new HashSet<string>();

        public event EventHandler CanExecuteChanged;

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler == null)
                return;

            if (synchronizationContext != null && synchronizationContext != SynchronizationContext.Current)
                synchronizationContext.Post(_ => handler(this, EventArgs.Empty), null);
            else
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Observes the property chain of an expression such as () => Products.IsLoading: a change of
        /// any link (Products, or IsLoading on the current Products) raises CanExecuteChanged.
        /// </summary>
        protected void ObservesPropertyInternal<T>(Expression<Func<T>> propertyExpression)
        {
            var path = propertyExpression.Body.ToString();
            if (!observedPaths.Add(path))
                throw new ArgumentException($"{path} is already being observed.", nameof(propertyExpression));

            var names = new Stack<string>();
            var body = propertyExpression.Body;
            while (body is MemberExpression member)
            {
                names.Push(member.Member.Name);
                body = member.Expression;
            }

            if (!(body is ConstantExpression root) || names.Count == 0)
                throw new NotSupportedException("Only property chains on a captured object can be observed: " + path);

            new PropertyLink(root.Value, new List<string>(names), 0, RaiseCanExecuteChanged);
        }

        /// <summary>
        /// One link of an observed chain: listens to its owner for its property and, when that
        /// changes, moves the next link to the new value.
        /// </summary>
        private sealed class PropertyLink
        {
            private readonly object owner;
            private readonly List<string> names;
            private readonly int index;
            private readonly Action changed;
            private PropertyLink next;

            public PropertyLink(object owner, List<string> names, int index, Action changed)
            {
                this.owner = owner;
                this.names = names;
                this.index = index;
                this.changed = changed;
                if (owner is INotifyPropertyChanged notifier)
                    notifier.PropertyChanged += OnPropertyChanged;
                FollowNext();
            }

            private void FollowNext()
            {
                next?.Detach();
                next = null;
                if (index + 1 >= names.Count)
                    return;
                var type = owner.GetType();
                var value = type.GetProperty(names[index])?.GetValue(owner) ?? type.GetField(names[index])?.GetValue(owner);
                if (value != null)
                    next = new PropertyLink(value, names, index + 1, changed);
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != names[index])
                    return;
                FollowNext();
                changed();
            }

            private void Detach()
            {
                next?.Detach();
                if (owner is INotifyPropertyChanged notifier)
                    notifier.PropertyChanged -= OnPropertyChanged;
            }
        }
    }
}
