using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Telbezo.Palplus.Integration.Controls
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a property given by name or by a
    /// property expression such as <c>() => SelectedHolder</c>.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var body = propertyExpression.Body as MemberExpression;
            if (body == null)
            {
                throw new ArgumentException("The expression does not name a property.", "propertyExpression");
            }
            OnPropertyChanged(body.Member.Name);
        }

        protected void Notify(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
