/*
 * One serialized flag, true by default. Its setter raises PropertyChanged on every assignment,
 * even when the value is unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    [DataContract]
    public class GeneriereHorizontaleBauteileOptionen : INotifyPropertyChanged
    {
        /// <summary>
        /// The field itself carries [DataMember]. Deserialization skips field initializers, so a
        /// payload without this member leaves it false rather than true.
        /// </summary>
        [DataMember]
        private bool _LoescheBestehendeBauteile = true;
        
        public bool LoescheBestehendeBauteile
        {
            get { return _LoescheBestehendeBauteile; }
            set { _LoescheBestehendeBauteile = value; OnPropertyChanged("LoescheBestehendeBauteile"); }
        }

        #region INotifyPropertyChanged

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
