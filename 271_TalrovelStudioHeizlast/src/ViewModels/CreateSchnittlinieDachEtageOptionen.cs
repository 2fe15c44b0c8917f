/*
 * One serialized option flag, false by default. Its setter raises PropertyChanged only when the
 * value actually changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    [DataContract]
    public class CreateSchnittlinieDachEtageOptionen : INotifyPropertyChanged
    {
        /// <summary>
        /// Data-contract deserialization skips field initializers, so a payload without this member
        /// leaves the type default false, which matches this initializer.
        /// </summary>
        private bool _BuildeSchnittlinieMitOberkanteFussboden = false;
        [DataMember]
        public bool BuildeSchnittlinieMitOberkanteFussboden
        {
            get { return _BuildeSchnittlinieMitOberkanteFussboden; }
            set {
                if (_BuildeSchnittlinieMitOberkanteFussboden != value)
                {
                    _BuildeSchnittlinieMitOberkanteFussboden = value;
                    OnPropertyChanged("BuildeSchnittlinieMitOberkanteFussboden");
                }
            }
        }

        #region INotifyPropertyChanged

        protected void OnPropertyChanged(string propertyName)
        {
            // Raising is skipped when there are no subscribers.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
