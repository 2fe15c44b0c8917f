/*
 * Creates a KennlinienViewModel for one IProdukt and Einbauteil within a Fließweg and Teilstrecke
 * under a given BetriebsFall.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
	public interface IKennlinienViewModelFactory
	{
    /// <summary>
    /// Lookups come in as delegates: volumenstromFunc turns a Volumenstrom into a double, the
    /// UngünstigsterFließwegGetter maps a Fließweg to another IFließweg, and the
    /// PwcStrömungsteilerAnalyseResultGetter yields an analysis result for a Strömungsteiler.
    /// </summary>
    KennlinienViewModel CreateKennlinienViewmodel(
      IProdukt produkt,
      Einbauteil einbauteil,
      IFließweg fließweg,
      Teilstrecke teilstrecke,
      BetriebsFall betriebsFall,
      Func<Volumenstrom, double> volumenstromFunc,
      UngünstigsterFließwegGetter ungünstigsterFließwegGetter,
      PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter,
      bool showDashboardButton);
	}
}
