using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs
{
    /// <summary>
    /// Chooses the insulation of one or more sections. MitDämmung is null while the chosen
    /// sections differ and nothing was picked yet; the dialog edits its own copy of the
    /// insulation.
    /// </summary>
    public class DämmstoffAuswahlDialogViewModel : TalrovelDialogViewModel
    {
        private bool? _mitDämmung;

        public DämmstoffAuswahlDialogViewModel(IProductData productData)
        {
            ProductData = productData;
            Dämmung = new Dämmung();
        }

        public IProductData ProductData { get; }

        /// <summary>
        /// True while "mixed" may stay a choice.
        /// </summary>
        public bool IsThreeState { get; set; } = true;

        public string DämmungsSymbolId { get; private set; }

        public string DämmNormName { get; private set; }

        public Dämmung Dämmung { get; private set; }

        public bool? MitDämmung
        {
            get => _mitDämmung;
            set
            {
                _mitDämmung = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A null insulation stands for sections with different insulations.
        /// </summary>
        public void Initialize(Dämmung dämmung, string dämmungsSymbolId, string dämmNormName)
        {
            DämmungsSymbolId = dämmungsSymbolId;
            DämmNormName = dämmNormName;
            if (dämmung == null)
            {
                Dämmung = new Dämmung();
                MitDämmung = null;
            }
            else
            {
                Dämmung = dämmung.Clone();
                MitDämmung = dämmung.DämmstoffBerechnungsArt != DämmstoffBerechnungsArt.Ungedämmt;
            }
            OnPropertyChanged(nameof(Dämmung));
        }

        /// <summary>
        /// Manual insulation needs a layer thickness.
        /// </summary>
        public override bool IsValid =>
            MitDämmung != true
            || Dämmung.DämmstoffBerechnungsArt != DämmstoffBerechnungsArt.Manuell
            || Dämmung.DämmschichtDicke != null;

        protected override bool CanOk()
        {
            return base.CanOk() && IsValid;
        }

        /// <summary>
        /// "Without insulation" leaves an uninsulated section with no values left over.
        /// </summary>
        public void CleanupDämmung()
        {
            if (MitDämmung == false)
            {
                Dämmung.Clear();
                Dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Ungedämmt;
            }
        }
    }
}
