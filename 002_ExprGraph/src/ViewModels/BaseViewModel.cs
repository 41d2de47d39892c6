/*
 * Base for view models, giving them a PropertyChanged event. Subclasses call RaisePropertyChanged
 * with a property's name after changing it, and nothing is raised while no handler is attached.
 */
using System.ComponentModel;


namespace FourqlModeler.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(
                    this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
