/*
 * Converts heating-calculation objects into API result components and supplies the helper values
 * those conversions need. The three GetComponentFor methods each start from GetComponentData and
 * then gather numbers from the component's features, its pipe section (found through
 * TryGetTeilstreckeVonBauteil) or its supply and return flow paths (found through
 * _heizungsAuslegungsErgebnis). Each number is turned into a nullable double in display units
 * (hPa, m, l, W, kg/h, °C), which stays empty whenever its source is missing, and is passed
 * through GetValue before reaching the constructor. The remaining helpers compute distributor and
 * valve pressure losses, look up flow paths and their lengths, and pick potable hot water
 * temperatures from _heizungBerechnungsOptions.
 */
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using System;
using System.Collections.Generic;
using System.Linq;
using DomainTypes = Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;

public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
{
  /// <summary>
  /// Builds a Wärmemengenzähler result from the meter's allowed maximum pressure loss and its
  /// actual pressure loss in the design case, both in hPa.
  /// </summary>
  private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForWärmeMengenZähler(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile.WärmeMengenZähler wärmeMengenZähler,
    System.Collections.Generic.IDictionary<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
  {
    Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentData = this.GetComponentData(wärmeMengenZähler, pipeSement2RohrMapping);
    // A maximum pressure loss fixed on the meter's own features takes priority over the global
    // option, so a meter with no fixed value gets the value from
    // DimensioningOptions.BauteileOptions.
    Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust? nullable = wärmeMengenZähler.Merkmale.FestgelegterMaxDruckverlust;
    double maxDruckverlustInHPa;
    if (!nullable.HasValue)
    {
      maxDruckverlustInHPa = this._heizungBerechnungsOptions.DimensioningOptions.BauteileOptions.MaxDruckverlustWärmemengenzähler.InHPa;
    }
    else
    {
      nullable = wärmeMengenZähler.Merkmale.FestgelegterMaxDruckverlust;
      maxDruckverlustInHPa = nullable.GetValueOrDefault().InHPa;
    }
    // The actual pressure loss is looked up through the meter's pipe section, with
    // TryGetTeilstreckeVonBauteil as the lookup delegate. Unlike TryGetDruckverlust further down,
    // nothing here catches an exception thrown by that call.
    nullable = Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.DruckverlustUtils.TryGetDruckverlust((Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil) wärmeMengenZähler, new System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(this.TryGetTeilstreckeVonBauteil));
    double? nullable1;
    // When no pressure loss could be found, the hPa value stays an empty nullable rather than
    // becoming zero.
    if (!nullable.HasValue)
    {
      nullable1 = new double?();
    }
    else
    {
      nullable1 = new double?(nullable.GetValueOrDefault().InHPa);
    }
    return new Wärmemengenzähler(componentData, maxDruckverlustInHPa, this.GetValue<double>(nullable1));
  }

  /// <summary>
  /// Builds either a cooling or a heating consumer result from the consumer's features and from its
  /// supply and return flow paths. Every value that has no source stays an empty nullable until
  /// GetValue.
  /// </summary>
  private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForThermischerVerbraucherMitKvOderZetaWert(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermischerVerbraucherMitKvOderZetaWert thermischerVerbraucher, 
    System.Collections.Generic.IDictionary<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
  {
    Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentData = this.GetComponentData(thermischerVerbraucher, pipeSement2RohrMapping);
    // Both paths may be null when the design result has no flow path of that kind for this
    // consumer. The code below treats a missing path as zero length and as a missing temperature
    // or mass flow.
    Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg vorlaufFließweg = this.TryGetVorlaufFließweg((Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher) thermischerVerbraucher);
    Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg rücklaufFließweg = this.TryGetRücklaufFließweg((Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher) thermischerVerbraucher);
    Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust? nullable1 = Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.DruckverlustUtils.TryGetDruckverlust((Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil) thermischerVerbraucher, new System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(this.TryGetTeilstreckeVonBauteil));
    // Mass flow is read from the heating data of the last section of the supply path. The
    // null-conditional yields null when there is no supply path, while Last throws if the path
    // exists but has no sections.
    Talrovel.Core.Hydraulic.Heizung.Ergebnisse.HeizungsTeilstreckenErgebnis heizungsDaten = vorlaufFließweg?.Teilstrecken.Last<Talrovel.Core.Hydraulic.Fluid.Teilstrecken.FluidTeilstrecke>().AuslegungsFall.GetHeizungsDaten();
    DomainTypes::Geometrie.Länge fließwegLänge1 = this.GetFließwegLänge(vorlaufFließweg);
    DomainTypes::Geometrie.Länge fließwegLänge2 = this.GetFließwegLänge(rücklaufFließweg);
    // The total length adds both paths, with a missing path counting as zero. For example, a 12 m
    // supply path and no return path give 12 m in total.
    double fließwegLängenSummeInMeter = (fließwegLänge1 + fließwegLänge2).InMeter;
    // The return and supply lengths are read again one by one for the separate length arguments.
    // GetFließwegLänge has no side effects here, so repeating the call gives the same values as
    // the sum above.
    DomainTypes::Geometrie.Länge fließwegLänge3 = this.GetFließwegLänge(rücklaufFließweg);
    double rücklaufLängeInMeter = fließwegLänge3.InMeter;
    DomainTypes::Geometrie.Länge fließwegLänge4 = this.GetFließwegLänge(vorlaufFließweg);
    double vorlaufLängeInMeter = fließwegLänge4.InMeter;
    // Content, power, zeta and kv come straight from the consumer's features, so an unset feature
    // gives an empty nullable and not zero.
    DomainTypes::Geometrie.Volumen? festgelegterInhalt = thermischerVerbraucher.Merkmale.FestgelegterInhalt;
    double? nullable3;
    if (!festgelegterInhalt.HasValue)
    {
      nullable3 = new double?();
    }
    else
    {
      DomainTypes::Geometrie.Volumen valueOrDefault = festgelegterInhalt.GetValueOrDefault();
      nullable3 = new double?(valueOrDefault.InLtr);
    }
    double inhaltInLiter = this.GetValue<double>(nullable3);
    DomainTypes::Leistung? leistung = thermischerVerbraucher.Merkmale.Leistung;
    double? nullable6;
    if (!leistung.HasValue)
    {
      nullable6 = new double?();
    }
    else
    {
      DomainTypes::Leistung valueOrDefault = leistung.GetValueOrDefault();
      nullable6 = new double?(valueOrDefault.InWatt);
    }
    double leistungInWatt = this.GetValue<double>(nullable6);
    double? nullable9;
    // Mass flow depends on the supply path's heating data found above, so it is missing both when
    // there is no supply path and when that data is null.
    if (heizungsDaten == null)
    {
      nullable9 = new double?();
    }
    else
    {
      DomainTypes::Hydraulik.Massenstrom massenstrom = heizungsDaten.Massenstrom;
      nullable9 = new double?(massenstrom.InKgProH);
    }
    double massenstromInKgProH = this.GetValue<double>(nullable9);
    double? nullable12;
    if (rücklaufFließweg == null)
    {
      nullable12 = new double?();
    }
    else
    {
      // The return temperature is the fluid temperature on the last section of the return path,
      // that is, the section nearest the path's end. It stays empty when there is no path or the
      // temperature is not set.
      DomainTypes::Thermodynamik.Temperatur? fluidTemperatur = ((Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke) rücklaufFließweg.Teilstrecken.Last<Talrovel.Core.Hydraulic.Fluid.Teilstrecken.FluidTeilstrecke>()).FluidTemperatur;
      if (!fluidTemperatur.HasValue)
      {
        nullable12 = new double?();
      }
      else
      {
        DomainTypes::Thermodynamik.Temperatur valueOrDefault = fluidTemperatur.GetValueOrDefault();
        nullable12 = new double?(valueOrDefault.InGradC);
      }
    }
    double rücklaufTemperaturInGradC = this.GetValue<double>(nullable12);
    double? nullable16;
    if (vorlaufFließweg == null)
    {
      nullable16 = new double?();
    }
    else
    {
      // The supply temperature follows the same rule on the last section of the supply path.
      DomainTypes::Thermodynamik.Temperatur? fluidTemperatur = ((Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke) vorlaufFließweg.Teilstrecken.Last<Talrovel.Core.Hydraulic.Fluid.Teilstrecken.FluidTeilstrecke>()).FluidTemperatur;
      if (!fluidTemperatur.HasValue)
      {
        nullable16 = new double?();
      }
      else
      {
        DomainTypes::Thermodynamik.Temperatur valueOrDefault = fluidTemperatur.GetValueOrDefault();
        nullable16 = new double?(valueOrDefault.InGradC);
      }
    }
    double vorlaufTemperaturInGradC = this.GetValue<double>(nullable16);
    double? nullable20;
    // The pressure loss comes from the lookup made at the start of the method.
    if (!nullable1.HasValue)
    {
      nullable20 = new double?();
    }
    else
    {
      DomainTypes::Thermodynamik.DruckVerlust valueOrDefault = nullable1.GetValueOrDefault();
      nullable20 = new double?(valueOrDefault.InHPa);
    }
    double druckverlustInHPa = this.GetValue<double>(nullable20);
    DomainTypes::Hydraulik.ZetaWert? zetaWert1 = thermischerVerbraucher.Merkmale.ZetaWert;
    double? nullable23;
    if (!zetaWert1.HasValue)
    {
      nullable23 = new double?();
    }
    else
    {
      zetaWert1 = thermischerVerbraucher.Merkmale.ZetaWert;
      DomainTypes::Hydraulik.ZetaWert valueOrDefault = zetaWert1.GetValueOrDefault();
      nullable23 = new double?(valueOrDefault.Value);
    }
    double zetaValue = this.GetValue<double>(nullable23);
    DomainTypes::Hydraulik.KvWert? kvWert = thermischerVerbraucher.Merkmale.KvWert;
    double? nullable26;
    if (!kvWert.HasValue)
    {
      nullable26 = new double?();
    }
    else
    {
      kvWert = thermischerVerbraucher.Merkmale.KvWert;
      DomainTypes::Hydraulik.KvWert valueOrDefault = kvWert.GetValueOrDefault();
      nullable26 = new double?(valueOrDefault.InM3ProH);
    }
    double kvInM3ProH = this.GetValue<double>(nullable26);
    // Being an IKälteVerbraucher is the only thing that decides between the cooling and the
    // heating result type. Both constructors receive the same values in the same order, and
    // GetValue(nullable26) in the heating branch gives the same kv value as kvInM3ProH.
    return !(thermischerVerbraucher is Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IKälteVerbraucher) ? (Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component) new Wärmeverbrauchermitkvoderzetawert(componentData, fließwegLängenSummeInMeter, rücklaufLängeInMeter, vorlaufLängeInMeter, inhaltInLiter, leistungInWatt, massenstromInKgProH, rücklaufTemperaturInGradC, vorlaufTemperaturInGradC, druckverlustInHPa, zetaValue, this.GetValue<double>(nullable26)) : (Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component) new KälteVerbraucherMitKvOderZetaWert(componentData, fließwegLängenSummeInMeter, rücklaufLängeInMeter, vorlaufLängeInMeter, inhaltInLiter, leistungInWatt, massenstromInKgProH, rücklaufTemperaturInGradC, vorlaufTemperaturInGradC, druckverlustInHPa, zetaValue, kvInM3ProH);
  }

  /// <summary>
  /// Builds a Zonenregulierventil result carrying the valve's pressure loss in the design case, in
  /// hPa.
  /// </summary>
  private Talrovel.Api.Hydraulic.Common.Components.Allgemein.Component GetComponentForZonenRegulierVentil(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile.ZonenRegulierVentil zonenRegulierVentil, 
    System.Collections.Generic.IDictionary<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
  {
    Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData componentData = this.GetComponentData(zonenRegulierVentil, pipeSement2RohrMapping);
    Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke = this.TryGetTeilstreckeVonBauteil(zonenRegulierVentil);
    // The pipe section and its design-case heating data are used without a null check, so the
    // valve must lie on a section known to TryGetTeilstreckeVonBauteil.
    Talrovel.Core.Hydraulic.Heizung.Ergebnisse.HeizungsTeilstreckenErgebnis heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();
    DomainTypes::Thermodynamik.DruckVerlust? nullable;
    // The valve's own pressure-loss calculation needs both the volume flow and the design
    // temperature, so the result stays empty if either is missing. Fluid, inner pipe diameter and
    // flow direction are then taken from the same section.
    if (!heizungsDaten.Volumenstrom.HasValue || !teilstrecke.AuslegungsTemperatur.HasValue)
    {
      nullable = new DomainTypes::Thermodynamik.DruckVerlust?();
    }
    else
    {
      nullable = new DomainTypes::Thermodynamik.DruckVerlust?(zonenRegulierVentil.BerechneDruckverlust(heizungsDaten.Fluid, heizungsDaten.Volumenstrom.Value, teilstrecke.AuslegungsTemperatur.Value, teilstrecke.Rohr.Innendurchmesser, teilstrecke.AuslegungsFließrichtung));
    }
    DomainTypes::Thermodynamik.DruckVerlust? nullable1 = nullable;
    double? nullable3;
    if (!nullable1.HasValue)
    {
      nullable3 = new double?();
    }
    else
    {
      DomainTypes::Thermodynamik.DruckVerlust valueOrDefault = nullable1.GetValueOrDefault();
      nullable3 = new double?(valueOrDefault.InHPa);
    }
    return new Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen.Zonenregulierventil(componentData, this.GetValue<double>(nullable3));
  }

  /// <summary>
  /// Computes the design-case pressure loss of a distributor through the built-in component that
  /// represents it, together with that component's pipe section.
  /// </summary>
  private DomainTypes::Thermodynamik.DruckVerlust? GetDruckverlustImAuslegungsFall(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler.ThermischerVerteiler verteiler)
  {
    // GetRepräsentantVonVerteiler returns the representative component and hands back its pipe
    // section through the out parameter, using the same section lookup delegate as the rest of the
    // class.
    Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil repräsentantVonVerteiler = verteiler.GetRepräsentantVonVerteiler(new System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(this.TryGetTeilstreckeVonBauteil), out Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke);
    // A representative without a section or without a pipe gives no pressure loss instead of a
    // failed calculation.
    if (teilstrecke == null || teilstrecke.Rohr == null)
      return new DomainTypes::Thermodynamik.DruckVerlust?();
    // The pressure loss is calculated from the section's design case, using the fluid of that
    // case's heating data and the representative component.
    return new DomainTypes::Thermodynamik.DruckVerlust?(teilstrecke.AuslegungsFall.BerechneDruckverlust(((Talrovel.Core.Hydraulic.Fluid.Teilstrecken.FluidTeilstreckenErgebnis) teilstrecke.AuslegungsFall.GetHeizungsDaten()).Fluid, repräsentantVonVerteiler));
  }

  /// <summary>
  /// Returns the distributor's design-case pressure loss, minus the loss of its heating circuits
  /// when the representative is a VerteilerUndFbhSegment. For example, 150 hPa in total with 90 hPa
  /// in the circuits gives 60 hPa.
  /// </summary>
  private DomainTypes::Thermodynamik.DruckVerlust? GetDruckverlustImAuslegungsFallKvWert(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler.ThermischerVerteiler verteiler)
  {
    DomainTypes::Thermodynamik.DruckVerlust? druckverlustImAuslegungsFall = this.GetDruckverlustImAuslegungsFall(verteiler);
    if (druckverlustImAuslegungsFall.HasValue)
    {
      // The representative is looked up a second time only to check its type. Other representative
      // types keep the full pressure loss unchanged.
      if (verteiler.GetRepräsentantVonVerteiler(new System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(this.TryGetTeilstreckeVonBauteil), out _) is Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler.FußbodenHeizungsVerteilerEndBauteil.VerteilerUndFbhSegment bauteilAmFluiddruckquelleAnggebunden)
      {
        DomainTypes::Thermodynamik.DruckVerlust? nullable = druckverlustImAuslegungsFall;
        DomainTypes::Thermodynamik.DruckVerlust druckverlustHeizKreise = bauteilAmFluiddruckquelleAnggebunden.BerechneDruckverlustHeizKreise();
        DomainTypes::Thermodynamik.DruckVerlust? nullable1;
        if (!nullable.HasValue)
        {
          nullable1 = new DomainTypes::Thermodynamik.DruckVerlust?();
        }
        else
          nullable1 = new DomainTypes::Thermodynamik.DruckVerlust?(nullable.GetValueOrDefault() - druckverlustHeizKreise);
        druckverlustImAuslegungsFall = nullable1;
      }
    }
    return druckverlustImAuslegungsFall;
  }

  /// <summary>
  /// Returns the target pressure loss of a static regulating valve from its target kv value and the
  /// volume flow of its section. If either input is missing, the result is empty.
  /// </summary>
  private DomainTypes::Thermodynamik.DruckVerlust? GetDruckverlustSoll(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile.StatischesHeizungsRegulierVentil statischesHeizungsRegulierVentil,
    DomainTypes::Hydraulik.Volumenstrom? volumenstromVonVentilTeilstrecke)
  {
    DomainTypes::Thermodynamik.DruckVerlust? druckverlustSoll = new DomainTypes::Thermodynamik.DruckVerlust?();
    if (statischesHeizungsRegulierVentil.KvSollWert.HasValue && volumenstromVonVentilTeilstrecke.HasValue)
      druckverlustSoll = new DomainTypes::Thermodynamik.DruckVerlust?(Talrovel.Common.Physics.Hydraulics.HydraulicCalculator.BerechneDruckverlust(statischesHeizungsRegulierVentil.KvSollWert.Value, volumenstromVonVentilTeilstrecke.Value));
    return druckverlustSoll;
  }

  /// <summary>
  /// Returns every flow path that the design result holds for the consumer, treated as an end
  /// component. Each call asks the design result again.
  /// </summary>
  private Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg[] GetFließwege(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher wärmeVerbraucher)
  {
    return this._heizungsAuslegungsErgebnis.GetFließwege((Talrovel.Core.Hydraulic.Bauteile.Einbauteile.IEndbauteil) wärmeVerbraucher).ToArray<Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg>();
  }

  private DomainTypes::Geometrie.Länge GetFließwegLänge(
    Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg heizungsFließweg)
  {
    // A null path counts as zero length, so the sums and single lengths in the consumer conversion
    // need no separate null checks.
    return heizungsFließweg == null ? DomainTypes::Geometrie.Länge.Zero : ((Talrovel.Core.Hydraulic.Fließwege.IFließweg) heizungsFließweg).Länge;
  }

  private Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg TryGetRücklaufFließweg(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher wärmeVerbraucher)
  {
    // Picks the first return path by type. It returns null when the consumer has no return path,
    // and any further return paths are ignored.
    return this.GetFließwege(wärmeVerbraucher).OfType<Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsRücklaufFließweg>().FirstOrDefault<Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsRücklaufFließweg>();
  }

  private Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsFließweg TryGetVorlaufFließweg(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher wärmeVerbraucher)
  {
    // Picks the first supply path by type, with the same null and first-match rules as the return
    // path.
    return this.GetFließwege(wärmeVerbraucher).OfType<Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsVorlaufFließweg>().FirstOrDefault<Talrovel.Core.Hydraulic.Heizung.Model.IHeizungsVorlaufFließweg>();
  }

  /// <summary>
  /// Pressure-loss lookup for a consumer in which any exception from the lookup becomes an empty
  /// result, so a failure cannot stop the conversion.
  /// </summary>
  private DomainTypes::Thermodynamik.DruckVerlust? TryGetDruckverlust(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.IThermischerVerbraucher wärmeVerbraucher)
  {
    try
    {
      return Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.DruckverlustUtils.TryGetDruckverlust((Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil) wärmeVerbraucher, new System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(this.TryGetTeilstreckeVonBauteil));
    }
    catch (System.Exception)
    {
      return new DomainTypes::Thermodynamik.DruckVerlust?();
    }
  }

  /// <summary>
  /// Same exception-to-empty rule as the consumer lookup, applied to a buffer storage tank with no
  /// flow through it.
  /// </summary>
  private DomainTypes::Thermodynamik.DruckVerlust? TryGetDruckverlustVonPufferspeicher(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.PufferspeicherNichtDurchflossen pufferspeicherNichtDurchflossen)
  {
    try
    {
      return Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.DruckverlustUtils.TryGetDruckverlust((Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil) pufferspeicherNichtDurchflossen, new System.Func<Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>(this.TryGetTeilstreckeVonBauteil));
    }
    catch (System.Exception)
    {
      return new DomainTypes::Thermodynamik.DruckVerlust?();
    }
  }

  /// <summary>
  /// Chooses one of two configured decentral potable hot water temperatures, depending on whether
  /// the station has circulation. The result always has a value, even though its type is nullable.
  /// </summary>
  private DomainTypes::Thermodynamik.Temperatur? GetPwhTemperaturVonThermoStation(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation.ThermoStationHeizung thermoStationHeizung)
  {
    return new DomainTypes::Thermodynamik.Temperatur?(thermoStationHeizung.Merkmale.HatZirkulation ? this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation : this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation);
  }

  private DomainTypes::Thermodynamik.Temperatur? GetPwhTemperaturVonThermoStationMitHeizungsAnbindung(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation.ThermoStationHeizungMitHeizungsAnbindung thermoStationHeizungMitHeizungsAnbindung)
  {
    // Merkmale is cast to ThermoStationHeizungMerkmale to reach HatZirkulation. The same two
    // options are used as for the station without a heating connection.
    return new DomainTypes::Thermodynamik.Temperatur?(((Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation.ThermoStationHeizungMerkmale) thermoStationHeizungMitHeizungsAnbindung.Merkmale).HatZirkulation ? this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation : this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation);
  }

  private DomainTypes::Thermodynamik.Temperatur? GetPwhTemperaturVonWohnungsÜbergabeStation(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation.WohnungsÜbergabeStationHeizung wohnungsÜbergabeStationHeizung)
  {
    // Same circulation-based choice between the two configured temperatures, for an apartment
    // transfer station.
    return new DomainTypes::Thermodynamik.Temperatur?(wohnungsÜbergabeStationHeizung.Merkmale.HatZirkulation ? this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation : this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation);
  }

  private DomainTypes::Thermodynamik.Temperatur? GetPwhTemperaturVonWohnungsÜbergabeStationMitHeizungsAnbindung(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation.WohnungsÜbergabeStationHeizungMitHeizungsAnbindung wohnungsÜbergabeStationHeizungMitHeizungsAnbindung)
  {
    // Merkmale is cast to WohnungsÜbergabeStationHeizungMerkmale before HatZirkulation is read.
    // The result then follows the same choice as above.
    return new DomainTypes::Thermodynamik.Temperatur?(((Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation.WohnungsÜbergabeStationHeizungMerkmale) wohnungsÜbergabeStationHeizungMitHeizungsAnbindung.Merkmale).HatZirkulation ? this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation : this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation);
  }

  private DomainTypes::Thermodynamik.Temperatur? GetPwhTemperaturVonWohnungsÜbergabeStationMitNachfolgendemHeizungsNetz(
    Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation.WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz)
  {
    // Same circulation rule for an apartment transfer station that has a downstream heating
    // network, reading HatZirkulation directly from its Merkmale.
    return new DomainTypes::Thermodynamik.Temperatur?(wohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz.Merkmale.HatZirkulation ? this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturMitZirkulation : this._heizungBerechnungsOptions.TrinkwasserErwärmungsOptionen.DezentralePwhTemperaturOhneZirkulation);
  }
}
