/*
 * Sizes hot-water heating boxes: the two public entry points gather flows, and
 * ErmittleThermoBoxProdukt turns them into a required heating power and picks a product. The
 * draw-off path handles every ThermoBox on PWH sections. The circulation path handles only a
 * circulation system's heat generator and adds the circulation flow. Failures go to the message
 * collection as errors.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.ThermoBoxen;

public class ThermoBoxVorAuslegungsService
{
  private readonly IProductData _productData;
  private readonly IMessageCollection _messageCollection;
  /// <summary>
  /// Fixed design temperatures: draw-off is sized over the 50 K rise from 10 to 60 °C, circulation
  /// over only the 5 K from 55 to 60 °C.
  /// </summary>
  private readonly Temperatur _pwcTemperatur = Temperatur.FromGradC(10);
  private readonly Temperatur _pwhTemperatur = Temperatur.FromGradC(60);
  private readonly Temperatur _pwhcTemperatur = Temperatur.FromGradC(55);

  public ThermoBoxVorAuslegungsService( IProductData productData, IMessageCollection messageCollection )
  {
    _productData = productData;
    _messageCollection = messageCollection;
  }

  /// <summary>
  /// Für dir Nachrüstung von Thermoboxen ohne Zirkulation auf Entnahme.
  /// </summary>
  public void ErmittleThermoBoxenAnhandEntnahme( IEnumerable<Teilstrecke> teilstrecken )
  {
    // Each box is paired with the section holding it so that section's flow can be read below;
    // boxes on non-PWH sections are ignored.
    var boxen = teilstrecken.Where( ts => ts.Medium == Medium.PWH ).SelectMany( ts => ts.Bauteile.OfType<ThermoBox>().Select( box => new { ThermoBox = box, Teilstrecke = ts } ) );

    foreach (var boxExTs in boxen)
    {
      // The cast throws if the section's design-case result is not fluid data.
      ErmittleThermoBoxProdukt( boxExTs.ThermoBox, ( (FluidTeilstreckenErgebnis)boxExTs.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten() ).Volumenstrom!.Value );
    }
  }

  /// <summary>
  /// Für dir Nachrüstung von Thermoboxen mit Zirkulation/Tracer auf Entnahme und Zirkulation/Tracer.
  /// </summary>
  public void ErmittleThermoBoxAnhandEntnahmeUndZirkulation( IZirkulationsAnlage zirkulationsAnlage )
  {
    if (zirkulationsAnlage.ThermischerErzeuger is not ThermoBox thermoBox || thermoBox.Produkt == null)
      return; // Wenn kein Thermobox Produkt ausgelegt wurde, äußert sich der Fehler an anderer Stelle korrekt.

    var zirkulationsKreis = zirkulationsAnlage.ZirkulationsKreise.First(); // Es wird immer der erste Kreis hergenommen, wir gehen davon aus, dass die Systeme ohne Mantel sind.
    // Peak flow comes from the first supply section in the peak case, circulation flow from the
    // last return section in the circulation peak case.
    var spitzenVolumenstrom = ( (FluidTeilstreckenErgebnis)zirkulationsKreis.ErsteVorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls( BetriebsFall.Entnahme ).GetTrinkwasserDaten() ).Volumenstrom!.Value;
    var zirkulationsVolumenstrom = ( (FluidTeilstreckenErgebnis)zirkulationsKreis.LetzteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls( BetriebsFall.PwhZirkulation ).GetTrinkwasserDaten() ).Volumenstrom!.Value;

    ErmittleThermoBoxProdukt( thermoBox, spitzenVolumenstrom, zirkulationsVolumenstrom );
  }

  private void ErmittleThermoBoxProdukt( ThermoBox thermoBox, Volumenstrom spitzenVolumenstrom, Volumenstrom? zirkulationsVolumenstrom = null )
  {
    // A fixed product link takes precedence: the product is set without checking its power and
    // without any message.
    if (thermoBox.Merkmale.FestgelegterDatanormLink != null)
    {
      var produkt = thermoBox.GetProdukt<IFrischwasserStation>( _productData.TechnischeDatenRepository, thermoBox.Merkmale.FestgelegterDatanormLink );
      thermoBox.SetProdukt( produkt );
      return;
    }

    var produktfolge = thermoBox.TryGetProduktfolge( _productData.ProduktfolgeProvider );

    if (produktfolge is null)
      return; // produktfolge darf nicht null sein, ansonsten kann das Produkt gar nicht abgefragt werden.

    // The demand is the draw-off power, plus the circulation power only when a circulation flow is
    // passed in.
    var geforderteLeistung = Talrovel.Common.Physics.Fluids.Wasser.Fluid.ConvertVolumenstromToLeistung( spitzenVolumenstrom, _pwcTemperatur, _pwhTemperatur );

    if (zirkulationsVolumenstrom != null)
    {
      geforderteLeistung += Talrovel.Common.Physics.Fluids.Wasser.Fluid.ConvertVolumenstromToLeistung( zirkulationsVolumenstrom.Value, _pwhcTemperatur, _pwhTemperatur );
    }

    // Sorting ascending and taking the first entry that reaches the demand yields the smallest
    // sufficient product: with 40, 60 and 80 kW and a demand of 55 kW the 60 kW box is chosen, and
    // with 90 kW the result is null.
    var ausgelegtesProdukt = thermoBox.GetProdukte<IFrischwasserStation>( _productData.TechnischeDatenRepository, produktfolge )
      .ToArray()
      .OrderBy( tb => tb.LeistungBei75Grad )
      .FirstOrDefault( tb => tb.LeistungBei75Grad >= geforderteLeistung );

    // A found product is always set. If none is found, the draw-off path passes null, while the
    // circulation path keeps the product already present, because its entry point only gets here
    // when one exists.
    if (ausgelegtesProdukt != null || zirkulationsVolumenstrom == null || thermoBox.Produkt == null)
    {
      // Das erste TB das nun 1-amal null gesetzt wird, sobald bei der Zirkulation keine passende Thermobox gefunden wird, wird nicht überschrieben.
      thermoBox.SetProdukt( ausgelegtesProdukt );
    }

    if (ausgelegtesProdukt == null)
    {
      // The error carries the demand in kW.
      if (zirkulationsVolumenstrom == null || thermoBox.Produkt != null)
      {
        _messageCollection.Add( new InvalidBauteilException( new ThermoBox[] { thermoBox },
          DitaTextFactory.KeineThermoboxGefunden( geforderteLeistung.GetGlobalDisplayStringInKw() ) ), MessageLevel.Error );
      }
    }
  }
}
