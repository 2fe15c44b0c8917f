/*
 * Extension methods that total heating pressure losses and pipe length over a run of Teilstrecke
 * segments. Each per-component sum reads the heating result of a segment's AuslegungsFall through
 * GetHeizungsDaten. The combined sums (all fittings, balancing, friction plus zeta, residual and
 * available pressure) are built from those sums. Methods that call several sums first turn the
 * sequence into an array, so a lazy input is enumerated only once. A separate iterator drops the
 * segments between paired one-pipe connection markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Ergebnisse
{
  public static class HeizungsTeilstreckenExtensions
  {
	  /// <summary>
	  /// Returns the heating result stored on the operating case; GetOrCreateGewerksErgebnis
	  /// creates one when none exists, so the per-segment sums below always have an object to read.
	  /// </summary>
	  public static HeizungsTeilstreckenErgebnis GetHeizungsDaten(
		  this ITeilstreckenDatenDesBetriebsFalls teilstreckenDatenDesBetriebsFalls)
	  {
		  return teilstreckenDatenDesBetriebsFalls.GetOrCreateGewerksErgebnis<HeizungsTeilstreckenErgebnis>();
	  }

    public static DruckVerlust SummeDruckVerlustHeizungsVerbraucher(
        this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustHeizungsVerbraucher);
    }

    public static DruckVerlust SummeDruckverlustWärmeMengenZähler(
        this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustWärmeMengenZähler);
    }

    public static DruckVerlust SummeDruckverlustMischer(
        this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustMischer);
    }

    public static DruckVerlust SummeDruckverlustHeizungsFilter(
        this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustHeizungsFilter);
    }

    public static DruckVerlust SummeDruckverlustThermostatVentil(
     this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustThermostatVentil);
    }

    public static DruckVerlust SummeDruckverlustRücklaufVerschraubung(
    this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustRücklaufVerschraubung);
    }

    /// <summary>
    /// Despite its name, this sums the DruckverlustAbzugleichendeVentile field of each segment.
    /// </summary>
    public static DruckVerlust SummeDruckverlustRegelOrgane(
   this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustAbzugleichendeVentile);
    }

    public static DruckVerlust DruckverlustStrangRegulierVentile(
   this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckverlustStrangRegulierVentile);
    }

    public static DruckVerlust SummeDruckverlustEinbauteile(
  this IEnumerable<Teilstrecke> teilstrecken)
    {
      // The array check reuses an existing array and otherwise copies the sequence once.
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
      return ts.Sum(t => t.AuslegungsFall.GetHeizungsDaten().DruckVerlustEinzelwiderständeOhneZetaWerte);
    }

    /// <summary>
    /// Adds only heat meter, mixer, filter and consumer losses; thermostat valve, return fitting
    /// and strand regulating valve losses are kept apart in SummeDruckverlustAbgleich.
    /// </summary>
    public static DruckVerlust SummeDruckverlustAllerEinbauteile(
      this IEnumerable<Teilstrecke> teilstrecken)
    {
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
      return ts.SummeDruckverlustWärmeMengenZähler()
             + ts.SummeDruckverlustMischer()
             + ts.SummeDruckverlustHeizungsFilter()
             + ts.SummeDruckVerlustHeizungsVerbraucher();
    }

    /// <summary>
    /// Pipe friction plus zeta-based resistances plus the fittings from
    /// SummeDruckverlustAllerEinbauteile, with the balancing valves left out.
    /// </summary>
    public static DruckVerlust SummeDruckverlustOhneRegelorgane(this IEnumerable<Teilstrecke> teilstrecken)
    {
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

      return ts.SummeDruckverlustAusRohrreibungUndEinzelwiderständen()
             + ts.SummeDruckverlustAllerEinbauteile();
    }

    public static DruckVerlust SummeDruckverlustAbgleich(this IEnumerable<Teilstrecke> teilstrecken)
    {
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
      return
          ts.SummeDruckverlustThermostatVentil()
        + ts.SummeDruckverlustRücklaufVerschraubung()
        + ts.DruckverlustStrangRegulierVentile();
    }

    public static DruckVerlust SummeDruckverlustAusRohrreibungUndEinzelwiderständen(
        this IEnumerable<Teilstrecke> teilstrecken)
    {
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
      return
          ts.SummeDruckverlustAusRohrreibung()
        + ts.SummeDruckverlustAusEinzelwiderständenMitZetawert();
    }

    public static DruckVerlust SummeDruckverlustAusRohrreibung(
        this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustAusRohrreibung);
    }

    public static DruckVerlust SummeDruckverlustAusEinzelwiderständenMitZetawert(
      this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.AuslegungsFall.GetHeizungsDaten().DruckVerlustAusEinzelwiderständenMitZetaWert);
    }

    public static Länge Leitungslänge(this IEnumerable<Teilstrecke> teilstrecken)
    {
      return teilstrecken.Sum(ts => ts.Länge);
    }

    /// <summary>
    /// Divides the pressure still available after fittings by the total length, giving a pressure
    /// gradient per metre; for example 20000 units over 50 m gives 400 per metre.
    /// </summary>
    public static DruckVerlust VerfügbaresRohrreibungsgefälle(this IEnumerable<Teilstrecke> teilstrecken,
      DruckVerlust pumpenDruck)
    {
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
      var laenge = ts.Leitungslänge();
      // Lengths under one millimetre return zero, so that a zero or nearly zero length is never
      // used as a divisor.
      return Math.Abs(laenge.InMeter) < 0.001
            ? DruckVerlust.Zero
            : (ts.VerfügbarerDruckVerlust(pumpenDruck) / laenge.InMeter);
    }

    /// <summary>
    /// Subtracts the fittings without zeta values, the pipe friction and the zeta-based resistances
    /// from the pump pressure, in that order.
    /// </summary>
    public static DruckVerlust Restdruck(this IEnumerable<Teilstrecke> teilstrecken,
      DruckVerlust pumpenDruck)
    {
      var ts = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

      var einbauteileDruckVerlust = ts
          .SummeDruckverlustEinbauteile();

      var rohrreibungDruckverlust =
              ts.SummeDruckverlustAusRohrreibung();

      var rohrreibungInZetaWerten =
       ts.SummeDruckverlustAusEinzelwiderständenMitZetawert();

      return
          pumpenDruck
          - einbauteileDruckVerlust
          - rohrreibungDruckverlust
          - rohrreibungInZetaWerten;
    }

    /// <summary>
    /// Not an extension method; it must be called as
    /// HeizungsTeilstreckenExtensions.EntferneHeizkörperPassTeilstrecken(list), and it runs lazily
    /// as the result is enumerated.
    /// </summary>
    public static IEnumerable<Teilstrecke> EntferneHeizkörperPassTeilstrecken(IEnumerable<Teilstrecke> teilstrecken)
    {
      var zwischenEinrohr = false;

      // For A, E1, B, C, E2, D, where E marks a one-pipe connection, the result is A, E1, E2, D.
      // After a marker without a partner, every following segment is dropped.
      foreach (var ts in teilstrecken)
      {
        if (ts.Medium == Medium.Heizung_EinrohrAnbindung)
        {
          // Each marker flips the state and is itself always kept, so both ends of a pair stay in
          // the result.
          zwischenEinrohr = !zwischenEinrohr;
          yield return ts;
        }
        else if (zwischenEinrohr == false)
        {
          yield return ts;
        }
      }
    }

    /// <summary>
    /// Uses only the fittings without zeta values; pipe friction is left in, which is what
    /// VerfügbaresRohrreibungsgefälle spreads over the length.
    /// </summary>
    public static DruckVerlust VerfügbarerDruckVerlust(
      this IEnumerable<Teilstrecke> teilstrecken,
      DruckVerlust pumpenDruck)
    {
      return pumpenDruck - teilstrecken.SummeDruckverlustEinbauteile();
    }
  }
}
