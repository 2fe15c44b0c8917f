/*
 * Copy option whose single property raises PropertyChanged only when its value actually changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.EntityModel.Options
{
    public class SmartCopyOptions : INotifyPropertyChanged
    {
        private CopyPropertiesBehavior _copyProperties;
        public enum CopyPropertiesBehavior
        {
            CopyPropertiesOfParts,
            CopyPropertiesOfPartsAndPipeSegments
        }

        public SmartCopyOptions()
        {
            // The enum field already defaults to its first member, so this assignment hits the
            // early return and raises no event.
            CopyProperties = CopyPropertiesBehavior.CopyPropertiesOfParts;
        }
        
        public CopyPropertiesBehavior CopyProperties
        {
            get {return _copyProperties;}
            set
            {
                if (_copyProperties == value) return;
                _copyProperties = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot null it.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
