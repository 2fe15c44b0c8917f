using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators
{
    /// <summary>
    /// One floor row of the floor generator and the XRef wizard. A null height, slab or build-up
    /// marks a value the floor does not have (the roof or ground in schema mode).
    /// </summary>
    public class FloorViewModel : ViewModelBase
    {
        private int _etagenNr;
        private string _bezeichnung;
        private double? _geschossHöhe;
        private double? _deckenstärke;
        private double? _fußbodenaufbau;
        private string _filenameDrawing;
        private string _xRefHandle;
        private UpdateType _updateType;

        public int EtagenNr
        {
            get => _etagenNr;
            set { if (value != _etagenNr) { _etagenNr = value; OnPropertyChanged(); } }
        }

        public string Bezeichnung
        {
            get => _bezeichnung;
            set { if (value != _bezeichnung) { _bezeichnung = value; OnPropertyChanged(); } }
        }

        public double? GeschossHöhe
        {
            get => _geschossHöhe;
            set { if (value != _geschossHöhe) { _geschossHöhe = value; OnPropertyChanged(); } }
        }

        public double? Deckenstärke
        {
            get => _deckenstärke;
            set { if (value != _deckenstärke) { _deckenstärke = value; OnPropertyChanged(); } }
        }

        public double? Fußbodenaufbau
        {
            get => _fußbodenaufbau;
            set { if (value != _fußbodenaufbau) { _fußbodenaufbau = value; OnPropertyChanged(); } }
        }

        /// <summary>
        /// The architectural drawing assigned to this floor; null when none is assigned. A floor that
        /// already has an XRef is marked for update when another drawing is assigned, so the
        /// arrangement service exchanges its XRef.
        /// </summary>
        public string FilenameDrawing
        {
            get => _filenameDrawing;
            set
            {
                if (value != _filenameDrawing)
                {
                    _filenameDrawing = value;
                    if (!string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(XRefHandle))
                    {
                        UpdateType = UpdateType.Update;
                    }
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Handle of the floor's existing XRef when the wizard updates an arrangement.
        /// </summary>
        public string XRefHandle
        {
            get => _xRefHandle;
            set { if (value != _xRefHandle) { _xRefHandle = value; OnPropertyChanged(); } }
        }

        public UpdateType UpdateType
        {
            get => _updateType;
            set { if (value != _updateType) { _updateType = value; OnPropertyChanged(); } }
        }
    }
}
