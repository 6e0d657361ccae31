using System.ComponentModel;

namespace SPAInternal.ViewModel
{
    /// <summary>
    /// The name typed in the category window.
    /// </summary>
    public class CategoryNameViewModel : INotifyPropertyChanged
    {
        private string categoryName;
        public string CategoryName
        {
            get { return categoryName; }
            set
            {
                categoryName = value;
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("CategoryName"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
