using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Ui.Wpf.ViewModels;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen
{
    /// <summary>
    /// One pipe of the selected pipe series: whether it is offered (not hidden) and whether it is
    /// laid bent, both read from and written to the panel's model.
    /// </summary>
    public class RohrViewModel : ViewModelBase
    {
        private readonly RohrreihenModel _model;
        private readonly RohrfolgeMitRohrSymbol _rohrfolge;

        public RohrViewModel(IRohr rohr, RohrfolgeMitRohrSymbol rohrfolge, RohrreihenModel model)
        {
            Rohr = rohr;
            _rohrfolge = rohrfolge;
            _model = model;
        }

        public IRohr Rohr { get; }

        public bool KannGebogenWerden => Rohr.IsBiegbar;

        /// <summary>
        /// A pipe is offered unless the hidden pipes name it with its group and series.
        /// </summary>
        public bool Aktiv
        {
            get => !_model.AusgeblendeteRohre.Any(IstDiesesRohr);
            set
            {
                _model.AusgeblendeteRohre.RemoveAll(IstDiesesRohr);
                if (!value)
                {
                    _model.AusgeblendeteRohre.Add(new AusgeblendetesRohrViewModel
                    {
                        RohrFolgenGruppenId = _rohrfolge.RohrSymbolId,
                        RohrfolgeId = _rohrfolge.Rohrfolge.Id,
                        DatanormLink = Rohr.DatanormLink
                    });
                }
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        /// <summary>
        /// Without a laying type of its own a pipe is laid bent when it can be and is so by default,
        /// as the options read it.
        /// </summary>
        public bool WirdGebogenVerlegt
        {
            get => _model.VerlegeArten.FirstOrDefault(IstDiesesRohr)?.Gebogen ?? (Rohr.IsBiegbar && Rohr.WirdGebogenVerlegtDefaultWert);
            set
            {
                _model.VerlegeArten.RemoveAll(IstDiesesRohr);
                _model.VerlegeArten.Add(new VerlegeArtViewModel(_rohrfolge.RohrSymbolId, _rohrfolge.Rohrfolge.Id, Rohr.DatanormLink, value));
                OnPropertyChanged(nameof(WirdGebogenVerlegt));
            }
        }

        private bool IstDiesesRohr(AusgeblendetesRohrViewModel rohr)
        {
            return rohr.RohrFolgenGruppenId == _rohrfolge.RohrSymbolId && rohr.RohrfolgeId == _rohrfolge.Rohrfolge.Id &&
                   Equals(rohr.DatanormLink, Rohr.DatanormLink);
        }

        private bool IstDiesesRohr(VerlegeArtViewModel verlegeArt)
        {
            return verlegeArt.RohrFolgenGruppenId == _rohrfolge.RohrSymbolId && verlegeArt.RohrfolgeId == _rohrfolge.Rohrfolge.Id &&
                   Equals(verlegeArt.DatanormLink, Rohr.DatanormLink);
        }
    }
}
