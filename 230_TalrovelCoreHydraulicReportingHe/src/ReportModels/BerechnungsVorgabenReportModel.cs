using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.UI;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialogs.ProjectOptions;
using Talrovel.Core.Material.Extensions;
using Talrovel.Ui.Wpf.Controls;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;

public class BerechnungsVorgabenReportModel
{
    private readonly DatanormLink[] _alleVerwendetenRohrDatanormLinks;
    private readonly RohrreihenEditorViewModel _rohrreihenEditorViewModel;

    public List<FluidReportModel> FluidReportModelsHeizung { get; }
    public List<FluidReportModel> FluidReportModelsKälte { get; }
    public string DocumentName { get; }
    public bool HatKälte { get; }
    public bool HatHeizung { get; }
    public List<RohrfolgeDämmungReportModel> RohrfolgeDämmungReportModels { get; }

    /// <summary>
    ///     Dictionary und Tuples gehen nicht mit Reports. List<T> geht!
    /// </summary>
    public List<GeschwindigkeitenUndRwerteReportModel> GeschwindigkeitenUndRwerteReportModels { get; set; }

    public List<RohrEigenschaft> RohrEigenschaften { get; private set; }
    public List<AutoritätZeileReportModel> VentilautoritätReportModels { get; set; }
    public bool RücklaufverschraubungVoreinstellen { get; set; }
    public double RegelDifferenz { get; set; }
    public double WarnungBeiRestdruckGrößerAls { get; set; }

    private void CreateRohreigenschaften()
    {
        RohrEigenschaften = [];
        var rohrfolgeMitRohrSymbol = _rohrreihenEditorViewModel.AvailableRohrfolgen.ToArray();
        foreach (var rohrfolge in rohrfolgeMitRohrSymbol)
        {
            if (!_alleVerwendetenRohrDatanormLinks.Intersect(rohrfolge.Rohrfolge.Produkte.Select(p => p.DatanormLink))
                    .Any())
            {
                continue;
            }

            _rohrreihenEditorViewModel.SelectedRohrfolge = rohrfolge;
            var rohrEigenschaften = _rohrreihenEditorViewModel.AvailableRohre
                .Where(rohrViewModel => _alleVerwendetenRohrDatanormLinks.Contains(rohrViewModel.Rohr.DatanormLink))
                .Where(rohrViewModel =>
                    RohrEigenschaften.All(r => r.Rohr.DatanormLink != rohrViewModel.Rohr.DatanormLink))
                .Select(rohrViewModel =>
                    new RohrEigenschaft
                    {
                        Rohrbezeichnung = rohrfolge.Rohrfolge.Name,
                        Rohr = rohrViewModel.Rohr,
                        LieferLänge = rohrViewModel.Rohr.RohrLänge,
                        IsAktiv = rohrViewModel.Aktiv,
                        IsBiegbar = rohrViewModel.KannGebogenWerden,
                        WirdGebogenVerlegt = rohrViewModel.WirdGebogenVerlegt
                    })
                .ToList();

            RohrEigenschaften.AddRange(rohrEigenschaften);
        }
    }
}
