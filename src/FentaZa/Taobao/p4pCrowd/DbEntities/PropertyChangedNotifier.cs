using System.ComponentModel;

namespace FentaZa.Taobao.p4pCrowd.DbEntities
{
    /// <summary>
    /// Base of the table classes: a setter calls NotifyPropertyChanged so a bound grid shows the
    /// new value.
    /// </summary>
    public class PropertyChangedNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
