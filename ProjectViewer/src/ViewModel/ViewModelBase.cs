using System;
using System.ComponentModel;

namespace ProjectViewer.ViewModel
{
    /// <summary>
    /// Base of every view model: a display name, change notification and disposal.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        protected ViewModelBase() { }

        public virtual string DisplayName { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            this.OnDispose();
        }

        /// <summary>
        /// Subclasses release what they hold here; the base holds nothing.
        /// </summary>
        protected virtual void OnDispose() { }
    }
}
