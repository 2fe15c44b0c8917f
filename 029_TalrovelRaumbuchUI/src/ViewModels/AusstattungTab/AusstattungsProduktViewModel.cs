/*
 * Row data for one equipment product in a list: the product together with its picture, two short
 * texts and technical data for display.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.UI.ViewModels.AusstattungTab
{
    public class AusstattungsProduktViewModel : INotifyPropertyChanged
    {
        private int _position;

        public AusstattungsProdukt AusstattungsProdukt { get; set; }

        /// <summary>
        /// Only Position raises PropertyChanged, and it does so on every set; the other properties
        /// are plain auto-properties without notification.
        /// </summary>
        public int Position
        {
            get => _position;
            set
            {
                _position = value; 
                OnPropertyChanged(nameof(Position));
            }
        }

        public BitmapImage Produktbild { get; set; }

        public string KurzText1 { get; set; }

        public string KurzText2 { get; set; }

        public string TechnischeDaten { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
