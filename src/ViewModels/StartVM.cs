/*
 * Offers only change notification plumbing and holds no state of its own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Sweeper.Resources;

namespace Sweeper.ViewModels
{
    public class StartVM : INotifyPropertyChanged
    {
        public StartVM() 
        {        
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The caller's member name is used when no name is given.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
