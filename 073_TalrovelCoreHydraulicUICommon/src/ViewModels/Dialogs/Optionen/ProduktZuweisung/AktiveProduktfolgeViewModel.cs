/*
 * Holds a fixed component and trade id next to an editable series id and prefix. Both setters
 * raise change notification, so a bound grid cell refreshes on every write, including writing
 * null. BauteilId is converted from the component's Id on each read and is the key under which the
 * panel stores the row's values.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung
{
    /// <summary>
    /// One row of the product assignment panel: a symbol of the trade with its active product
    /// series and prefix.
    /// </summary>
    public class AktiveProduktfolgeViewModel : ViewModelBase
    {
        private string _aktiveProduktFolgeId;
        private string _prefix;

        public AktiveProduktfolgeViewModel(IComponent bauteil, string gewerkId, string aktiveProduktFolgeId, string prefix)
        {
            Bauteil = bauteil;
            GewerkId = gewerkId;
            _aktiveProduktFolgeId = aktiveProduktFolgeId;
            _prefix = prefix;
        }

        public IComponent Bauteil { get; }

        public string BauteilId => Bauteil.Id.ToString();

        public string BauteilName => Bauteil.Name;

        public string GewerkId { get; }

        public string AktiveProduktFolgeId
        {
            get => _aktiveProduktFolgeId;
            set { _aktiveProduktFolgeId = value; OnPropertyChanged(); }
        }

        public string Prefix
        {
            get => _prefix;
            set { _prefix = value; OnPropertyChanged(); }
        }
    }
}
