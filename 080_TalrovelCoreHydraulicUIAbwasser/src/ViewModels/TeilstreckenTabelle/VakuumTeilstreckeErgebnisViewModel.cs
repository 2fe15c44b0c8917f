/*
 * Shows one vacuum section's design-case results in the section table. It adds the total height of
 * the rising connection lines, computed on first read and then cached for the life of the view
 * model. ErzeugeErgebnisViewModelCollection wraps a group of these in the vacuum collection type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

/// <summary>
/// ViewModel für eine Vakuum-Teilstrecke
/// </summary>
public class VakuumTeilstreckeErgebnisViewModel : TeilstreckeErgebnisViewModel
{
    /// <summary>
    /// Null means not computed yet; once set it is never cleared.
    /// </summary>
    private Länge? _summeHöheAllerSteigendenLeitungen;

    /// <summary>
    /// Konstruktor mit Kernelladaption.
    /// </summary>
    public VakuumTeilstreckeErgebnisViewModel(Teilstrecke teilstrecke, TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory) : base(teilstrecke, teilstrecke.AuslegungsFall, teilstreckenBauteilViewModelFactory)
    {
    }

    public new AbwasserTeilstrecke Teilstrecke => (AbwasserTeilstrecke)base.Teilstrecke;

    public override ImageSource? LeitungsartImage => Teilstrecke.GetLeitungsartImage();

    /// <summary>
    /// Erzeugt die zugehörige TeilstreckeErgebnisViewModelCollection
    /// </summary>
    public override ITeilstreckeErgebnisViewModelCollection ErzeugeErgebnisViewModelCollection(IEnumerable<TeilstreckeErgebnisViewModel> viewModels)
    {
        // Every element must be a vacuum view model; the collection's ToArray forces the Cast and
        // throws on any other type.
        return new VakuumTeilstreckeErgebnisViewModelCollection(viewModels.Cast<VakuumTeilstreckeErgebnisViewModel>());
    }

    /// <summary>
    /// Summiert die Höhe aller steigenden Anschlussleitungen
    /// </summary>
    public Länge SummeHöheAllerSteigendenLeitungen
    {
        get
        {
            if (!_summeHöheAllerSteigendenLeitungen.HasValue)
            {
                // Computed only on the first read, so later changes to the section's lines are not
                // reflected in this view model.
                _summeHöheAllerSteigendenLeitungen = Teilstrecke.BerechneSummeHöheAllerSteigendenLeitungen();
            }

            return _summeHöheAllerSteigendenLeitungen.Value;
        }
    }

}
