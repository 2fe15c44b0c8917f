/*
 * Picks catalogue products for flow regulators along balancing flow paths and writes the product,
 * connection adapters and actual values onto each regulator. Candidates come from the main
 * component's product sequence. They are filtered by supported control difference and by the
 * design flow lying strictly inside each product's range, then ordered, and the first candidate is
 * taken. SetzeProduktUndMerkmale sizes every regulator of the given paths by flow alone.
 * SetzeProduktUndMerkmaleFürEinreguliert also requires the product to throttle the pressure loss
 * set by the regulator's Kv target. When no product can be chosen, the service adds a message to
 * the shared collection instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices
{
  public  class VolumenstromReglerProduktAuslegungsService : RegulierventilAuslegungsService
  {
    /// <summary>
    /// Receives the errors and warnings raised when selection finds no product.
    /// </summary>
    private readonly IMessageCollection _messageCollection;

    public VolumenstromReglerProduktAuslegungsService(IProductData productData,
                                            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel,
                                            IMessageCollection messageCollection) : base(productData, bauteilAdapterErmittlungsRegel)
    {
      this._messageCollection = messageCollection;
    }
    /// <summary>
    /// Returns null when the main component has no product sequence. It returns an empty sequence
    /// with the flag set when products exist but none supports the regulator's control difference.
    /// Otherwise it returns the filtered, ordered candidates as a lazy query that callers
    /// materialise.
    /// </summary>
    private IEnumerable<TVolumenstromRegler> ErmittleKostenSortierteProduktListe<TVolumenstromRegler>(
  VolumenstromReglerBase volumenstromRegler, Teilstrecke teilstrecke,
  Volumenstrom volumenstrom, out bool regelDifferenzNotSupported)
  where TVolumenstromRegler : class, IVolumenstromReglerBase
    {
      regelDifferenzNotSupported = false;

      var produktfolge = volumenstromRegler.HauptBauteil.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
      if (produktfolge == null) { return null; }

      var volumenstromReglerProdukte = volumenstromRegler
        .GetProdukte<TVolumenstromRegler>(ProductData.TechnischeDatenRepository, produktfolge)
        .ToArray();

      var volumenstromReglerProdukteMitPassenderRegelDifferenz = volumenstromReglerProdukte
        .Where(v => v.SupportsRegelDifferenz(volumenstromRegler.RegelDifferenz))
        .ToArray();

      // The flag is raised only if the sequence yielded products at all. With no products it stays
      // false, and callers then report a missing product for the flow instead of a control
      // difference error.
      if (volumenstromReglerProdukte.Any() && !volumenstromReglerProdukteMitPassenderRegelDifferenz.Any())
      {
        regelDifferenzNotSupported = true;
        return Enumerable.Empty<TVolumenstromRegler>();
      }

      // Both range bounds are exclusive, so a flow exactly at a product's minimum or maximum drops
      // that product. Ordering example for a nominal size 15 pipe: a size 15 product (distance 0)
      // comes first. Sizes 10 and 20 (distance 5 each) follow, ordered between themselves by
      // effective pressure loss at this flow.
      return volumenstromReglerProdukteMitPassenderRegelDifferenz
        .Where(v => volumenstrom > v.GetMinimalerVolumenstrom(volumenstromRegler.RegelDifferenz) && volumenstrom < v.GetMaximalerVolumenstrom(volumenstromRegler.RegelDifferenz))
        .OrderBy(r => Math.Abs(r.Nennweite - teilstrecke.Rohr.Nennweite))
        .ThenBy(r => r.GetWirkDruckVerlust(volumenstrom, volumenstromRegler.RegelDifferenz))
        .ThenBy(r => r.GetMinimalerVolumenstrom(volumenstromRegler.RegelDifferenz));
    }

    /// <summary>
    /// Runs three passes in order: path regulators, then thermostatic valves with built-in
    /// regulators on each distinct segment, then single-pipe regulator subcomponents. The first and
    /// third passes both write the path's worst-case regulator pressure. For a path with both
    /// kinds, the single-pipe value is the one that remains.
    /// </summary>
    public void SetzeProduktUndMerkmale(
          List<AbschnittsFließweg> abschnittsFließwege,
          IRohrfolgeErmittler rohrfolgeErmittler)
    {
      foreach (var abschnittsFließweg in abschnittsFließwege)
      {
        var volumenstromRegler = abschnittsFließweg.VolumenstromRegler;
        if (volumenstromRegler != null)
        {
          LegeVolumenstromReglerAus<IVolumenstromRegler>(
            rohrfolgeErmittler, volumenstromRegler, abschnittsFließweg.RegulierVentilTeilstrecke);

          // Read after sizing, using the segment's design flow, so the stored pressure reflects
          // the product just set (or none).
          var volumenstrom = abschnittsFließweg.RegulierVentilTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
          abschnittsFließweg.WirkdruckUngünstigsterVolumenstromRegler = volumenstromRegler.GetWirkDruckVerlust(volumenstrom);
        }
      }

      // Distinct keeps segments shared by several paths from being sized more than once.
      foreach (var teilstrecke in abschnittsFließwege
        .SelectMany(a => a.Teilstrecken)
        .Distinct())
      {
        // Components are searched before fitted parts. SingleOrDefault throws if either list holds
        // more than one such valve.
        var ventil = teilstrecke.Bauteile.OfType<ThermostatventilMitVolumenstromRegler>().SingleOrDefault();
        if (ventil == null)
        {
          ventil = teilstrecke.Einbauteile.OfType<ThermostatventilMitVolumenstromRegler>().SingleOrDefault();
        }
        if (ventil != null)
        {
          LegeVolumenstromReglerAus<IThermostatVentilMitVolumenstromRegler>(
            rohrfolgeErmittler, ventil, teilstrecke);
        }
      }


      foreach (var abschnittsFließweg in abschnittsFließwege)
      {
        var volumenstromRegler = abschnittsFließweg.EinrohrVolumenstromReglerSubbauteil;
        if (volumenstromRegler != null)
        {
          LegeVolumenstromReglerAus<IVolumenstromRegler>(
            rohrfolgeErmittler, volumenstromRegler, abschnittsFließweg.EinrohrVolumenstromReglerTeilstrecke);

          var volumenstrom = abschnittsFließweg.EinrohrVolumenstromReglerTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
          abschnittsFließweg.WirkdruckUngünstigsterVolumenstromRegler = volumenstromRegler.GetWirkDruckVerlust(volumenstrom);
        }
      }
    }

    /// <summary>
    /// Sizes one regulator by flow. The product is set even when null, which clears any earlier
    /// product. IstVolumenstrom is written in every case.
    /// </summary>
    private void LegeVolumenstromReglerAus<TVolumenstromRegler>(IRohrfolgeErmittler rohrfolgeErmittler, VolumenstromReglerBase volumenstromRegler, Teilstrecke teilstrecke)
      where TVolumenstromRegler : class, IVolumenstromReglerBase
    {
      var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
      bool regelDifferenzNotSupported;

      var volumenstromRegelProdukte = this.ErmittleKostenSortierteProduktListe<TVolumenstromRegler>(volumenstromRegler, teilstrecke, volumenstrom, out regelDifferenzNotSupported)?.ToArray();
      var volumenstromRegelProdukt = volumenstromRegelProdukte?.FirstOrDefault();

      // Messages are raised only when a product sequence exists but no candidate fits. A missing
      // sequence leaves the product null without any message.
      if (volumenstromRegelProdukt == null && volumenstromRegelProdukte != null)
      {
        // A control difference that no product supports is an error. A flow outside every
        // product's range is only a warning.
        if (regelDifferenzNotSupported)
        {
          _messageCollection.Add(
         MessageFactory.CreateMessage(new InvalidBauteilException(volumenstromRegler, DitaTextFactory.HZ_RegulierVentilXpBandError(volumenstromRegler.HauptBauteil.DisplayName, String.Format("{0:F0}K", volumenstromRegler.RegelDifferenz))),
           MessageLevel.Error), true);
        }

        else
        {
          TalrovelException talrovelException;
          // The exception type and display unit follow the symbol. The two thermostatic valve
          // symbols and the remaining valves use the left or right valve exception with l/h.
          // Valve-block symbols and plain regulators use the component exception with m³/h.
          if (volumenstromRegler is ThermostatventilMitVolumenstromRegler thermostatventilMitVolumenstromRegler)
          {
            if ((thermostatventilMitVolumenstromRegler).HauptBauteil.BauteilSymbolId == "VVTHERMOSTATVENTIL_L" ||
                (thermostatventilMitVolumenstromRegler).HauptBauteil.BauteilSymbolId == "VVTHERMOSTATVENTIL_CLASSIC")
            {
              talrovelException = new InvalidThermostatventilMitVolumenstromReglerLinks(thermostatventilMitVolumenstromRegler,
              DitaTextFactory.KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(volumenstromRegler.HauptBauteil.DisplayName, volumenstrom.GetGlobalDisplayStringInLh()));
              _messageCollection.Add(talrovelException, MessageLevel.Warning);
            }
            else if ((thermostatventilMitVolumenstromRegler).HauptBauteil.BauteilSymbolId == "HAHNBLOCKVOLUMENSTROMGEREGELT_L" ||
    (thermostatventilMitVolumenstromRegler).HauptBauteil.BauteilSymbolId == "HAHNBLOCKVOLUMENSTROMGEREGELT_R")
            {
              talrovelException = new Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException(volumenstromRegler,
              DitaTextFactory.KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(volumenstromRegler.HauptBauteil.DisplayName, volumenstrom.GetGlobalDisplayStringInM3H()));
              _messageCollection.Add(talrovelException, MessageLevel.Warning);
            }
            else
            {
              talrovelException = new InvalidThermostatventilMitVolumenstromReglerRechts(thermostatventilMitVolumenstromRegler,
              DitaTextFactory.KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(volumenstromRegler.HauptBauteil.DisplayName, volumenstrom.GetGlobalDisplayStringInLh()));
              _messageCollection.Add(talrovelException, MessageLevel.Warning);
            }
          }
          else
          {
            talrovelException = new InvalidBauteilException(volumenstromRegler,
            DitaTextFactory.KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(volumenstromRegler.HauptBauteil.DisplayName, volumenstrom.GetGlobalDisplayStringInM3H()));
            _messageCollection.Add(talrovelException, MessageLevel.Warning);
          }
        }
      }

      volumenstromRegler.SetProdukt(volumenstromRegelProdukt);

      if (volumenstromRegelProdukt != null)
      {
        // Adapters are resolved against the segment's pipe sequence and are only set when a
        // product was chosen.
        var anschlussGröße = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
        var adapterAuslegung = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, volumenstromRegler, teilstrecke, availableAdapters: anschlussGröße);
        BauteilAdapterErmittlungsRegel.SetAnschlussAdapters(adapterAuslegung);
      }
      volumenstromRegler.IstVolumenstrom = volumenstrom;
    }

    /// <summary>
    /// Sizes a regulator that must throttle the loss derived from its Kv target at the design flow.
    /// From the ordered candidates, it takes the first whose effective loss is at most that loss
    /// and whose maximum differential pressure over the valve is at least that loss. For example,
    /// with 150 hPa required, a product with 100 hPa effective and 300 hPa maximum is accepted, and
    /// one with 200 hPa effective is skipped.
    /// </summary>
    public void SetzeProduktUndMerkmaleFürEinreguliert(
          AbschnittsFließweg abschnittsFließweg,
          VolumenstromReglerBase volumenstromRegler,
          Teilstrecke teilstrecke,
          IRohrfolgeErmittler rohrfolgeErmittler)
    {
      var volumenstrom = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom;

      var sollVolumenStrom = volumenstrom.Value;

      // KvSollWert must carry a value here, since its Value is used without a check.
      var zuDrosselnderDruckVerlust =
        HydraulicCalculator.BerechneDruckverlust(volumenstromRegler.KvSollWert.Value, sollVolumenStrom);

      bool regelDifferenzNotSupported;

      var volumenstromReglerAuswahl = this.ErmittleKostenSortierteProduktListe<IVolumenstromRegler>(volumenstromRegler, teilstrecke,
        sollVolumenStrom, out regelDifferenzNotSupported);

      var volumenstromRegelProdukt = volumenstromReglerAuswahl?.FirstOrDefault(
        v =>
          zuDrosselnderDruckVerlust >= v.GetWirkDruckVerlust(sollVolumenStrom, volumenstromRegler.RegelDifferenz)
          && zuDrosselnderDruckVerlust <= v.GetMaximalerDifferenzDruckÜberVentil(volumenstromRegler.RegelDifferenz));

      // On failure the method returns before touching product, path pressure or actual values, so
      // the regulator keeps whatever it held before.
      if (volumenstromReglerAuswahl != null && volumenstromRegelProdukt == null)
      {
        if (regelDifferenzNotSupported)
        { 
          _messageCollection.Add(
         MessageFactory.CreateMessage(new InvalidBauteilException(volumenstromRegler, DitaTextFactory.HZ_RegulierVentilXpBandError(volumenstromRegler.HauptBauteil.DisplayName, TemperaturDifferenz.FromKelvin(volumenstromRegler.RegelDifferenz.Value).GetGlobalDisplayStringInK())),
           MessageLevel.Error), true);
          return;
        }

        else {          
        var message = new InvalidBauteilException(volumenstromRegler.HauptBauteil, DitaTextFactory.KeinenVolumenstromReglerMitSollDruckVerlustGefunden(
        zuDrosselnderDruckVerlust.GetGlobalDisplayStringInHPa(), sollVolumenStrom.GetGlobalDisplayStringInM3H()));
        _messageCollection.Add(message, MessageLevel.Warning);
        return;
        }
      }

      // A null product reaches this point only when no product sequence exists. The product is
      // then cleared, the path pressure becomes zero and the actual values are nulled.
      volumenstromRegler.SetProdukt(volumenstromRegelProdukt);
      abschnittsFließweg.WirkdruckUngünstigsterVolumenstromRegler =
        volumenstromRegelProdukt != null ?
          volumenstromRegelProdukt.GetWirkDruckVerlust(sollVolumenStrom, volumenstromRegler.RegelDifferenz) : DruckVerlust.Zero;

      if (volumenstromRegelProdukt != null)
      {
        var anschlussGröße = rohrfolgeErmittler.GetRohrfolge(teilstrecke).ToArray();
        var adapterAuslegung = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, volumenstromRegler, teilstrecke, availableAdapters: anschlussGröße);
        BauteilAdapterErmittlungsRegel.SetAnschlussAdapters(adapterAuslegung);

        volumenstromRegler.IstVolumenstrom = sollVolumenStrom;
        // The actual loss is recomputed from the Kv target, so it equals the required throttling
        // loss computed above rather than the product's effective loss.
        volumenstromRegler.IstDruckVerlust = HydraulicCalculator.BerechneDruckverlust(volumenstromRegler.KvSollWert.Value, sollVolumenStrom);
      }
      else
      {
        volumenstromRegler.IstVolumenstrom = null;
        volumenstromRegler.IstDruckVerlust = null;
      }
    }
  }
}
